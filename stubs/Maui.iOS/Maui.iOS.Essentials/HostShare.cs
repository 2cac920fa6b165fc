// Stand-in for MAUI Essentials' iOS Share (UIActivityViewController): no share sheet or other app is here to take
// what is shared, so it keeps each request it was asked to share, in order, and reports it as shared.
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace Maui.iOS.Essentials;

public sealed class HostShare : IShare
{
    readonly List<ShareRequestBase> shared = new();

    /// <summary>The requests shared so far (ShareTextRequest, ShareFileRequest or ShareMultipleFilesRequest), oldest first.</summary>
    public IReadOnlyList<ShareRequestBase> Shared { get { lock (shared) return shared.ToArray(); } }

    public Task RequestAsync(ShareTextRequest request) => Add(request);

    public Task RequestAsync(ShareFileRequest request) => Add(request);

    public Task RequestAsync(ShareMultipleFilesRequest request) => Add(request);

    Task Add(ShareRequestBase request)
    {
        lock (shared)
            shared.Add(request);
        return Task.CompletedTask;
    }
}
