// Stand-in for MAUI Essentials' iOS Clipboard (UIPasteboard): keeps the copied text in memory for this process.
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace Maui.iOS.Essentials;

public sealed class HostClipboard : IClipboard
{
    string text;

    public bool HasText => !string.IsNullOrEmpty(text);

    public event EventHandler<EventArgs> ClipboardContentChanged;

    public Task SetTextAsync(string text)
    {
        this.text = text;
        ClipboardContentChanged?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }

    public Task<string> GetTextAsync() => Task.FromResult(text);
}
