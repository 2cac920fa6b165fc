// Stand-in for MAUI Essentials' iOS Sms (the message composer): no messages app is here to send a text,
// so it keeps each message it was asked to compose, in order.
using Microsoft.Maui.ApplicationModel.Communication;

namespace Maui.iOS.Essentials;

public sealed class HostSms : ISms
{
    readonly List<SmsMessage> composed = new();

    /// <summary>The messages composed so far, oldest first.</summary>
    public IReadOnlyList<SmsMessage> Composed { get { lock (composed) return composed.ToArray(); } }

    public bool IsComposeSupported => true;

    public Task ComposeAsync(SmsMessage message)
    {
        lock (composed)
            composed.Add(message ?? new SmsMessage());
        return Task.CompletedTask;
    }
}
