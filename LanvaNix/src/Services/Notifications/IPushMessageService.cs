using LanvaNix.Services.Notifications.Messages;

namespace LanvaNix.Services.Notifications;

/// <summary>
/// Turns push payloads into messages and raises them now or after a named event.
/// </summary>
public interface IPushMessageService
{
	/// <summary>
	/// Raised on the main thread for each message handled (or released from deferral).
	/// </summary>
	event EventHandler<PushNotificationMessage> MessageReceived;

	/// <summary>
	/// Raised when a payload cannot be turned into a message.
	/// </summary>
	event EventHandler<Exception> MessageError;

	bool TryHandlePushMessage(Dictionary<object, object> payload, object rawData, out PushNotificationMessage message); // invokes event
	void DeferPushMessageUntil(PushNotificationMessage message, string eventId);
	void HandleDeferredPushMessages(string eventId); // messages deferred to invoke event
	void CancelDeferredPushMessages(string eventId);
}
