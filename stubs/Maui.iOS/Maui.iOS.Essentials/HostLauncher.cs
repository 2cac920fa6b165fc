// Stand-in for MAUI Essentials' iOS Launcher (UIApplication.OpenUrl): no other app is here to open a link,
// so it keeps the addresses it was asked to open, in order, and reports each as opened.
using Microsoft.Maui.ApplicationModel;

namespace Maui.iOS.Essentials;

public sealed class HostLauncher : ILauncher
{
    readonly List<Uri> opened = new();

    /// <summary>The addresses opened so far, oldest first.</summary>
    public IReadOnlyList<Uri> Opened { get { lock (opened) return opened.ToArray(); } }

    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(uri?.IsAbsoluteUri == true);

    public Task<bool> OpenAsync(Uri uri)
    {
        lock (opened)
            opened.Add(uri);
        return Task.FromResult(true);
    }

    public Task<bool> OpenAsync(OpenFileRequest request) => OpenAsync(new Uri(request.File.FullPath));

    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}
