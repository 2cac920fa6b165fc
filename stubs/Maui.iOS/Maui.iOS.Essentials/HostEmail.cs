// Stand-in for MAUI Essentials' iOS Email (the mail composer): no mail app is here to send a message,
// so it keeps each message it was asked to compose, in order.
using Microsoft.Maui.ApplicationModel.Communication;

namespace Maui.iOS.Essentials;

public sealed class HostEmail : IEmail
{
    readonly List<EmailMessage> composed = new();

    /// <summary>The messages composed so far, oldest first.</summary>
    public IReadOnlyList<EmailMessage> Composed { get { lock (composed) return composed.ToArray(); } }

    public bool IsComposeSupported => true;

    public Task ComposeAsync(EmailMessage message)
    {
        lock (composed)
            composed.Add(message ?? new EmailMessage());
        return Task.CompletedTask;
    }
}
