// Stand-in for MAUI Essentials' iOS Browser (the in-app browser): no web view is here to show a page,
// so it keeps the addresses it was asked to open, in order, and reports each as opened.
using Microsoft.Maui.ApplicationModel;

namespace Maui.iOS.Essentials;

public sealed class HostBrowser : IBrowser
{
    readonly List<Uri> opened = new();

    /// <summary>The addresses opened so far, oldest first.</summary>
    public IReadOnlyList<Uri> Opened { get { lock (opened) return opened.ToArray(); } }

    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
    {
        lock (opened)
            opened.Add(uri);
        return Task.FromResult(true);
    }
}
