/*
 * Turns push payloads into typed messages and raises MessageReceived for them through the main
 * thread. A message is raised either at once or later, when a named event is handled. Deferred
 * messages are kept per event ID in a set until HandleDeferredPushMessages raises and drops them,
 * or CancelDeferredPushMessages drops them without raising. Conversion failures go to MessageError
 * instead of being thrown.
 */
using System.Collections.Generic;
using System.Text.Json;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Notifications.Messages;
using Microsoft.Maui.ApplicationModel;

namespace LanvaNix.Services.Notifications;

public class PushMessageService : IPushMessageService
{
	#region designated

	protected DeferredPushMessageCollection DeferredPushMessages { get; }

	public PushMessageService()
	{
		DeferredPushMessages = new();
	}

	#endregion
	// ==================================================================================================
	#region IPushMessageService
	#region events

	public virtual event EventHandler<PushNotificationMessage> MessageReceived;
	public event EventHandler<Exception> MessageError;

	#endregion
	// --------------------------------------------------------------------------------------------------
	#region immediate

	public bool TryHandlePushMessage(Dictionary<object, object> payload, object rawData, out PushNotificationMessage message)
	{
		try
		{
			message = payload?.AsObject<PushNotificationMessage>(); // Note: for robustness, push message should contain contractual values

			// give message the raw message if it can accept it
			if (message is IRawPushNotificationMessage pushMessage)
				pushMessage.RawData = rawData;

			InvokePushMessageReceived(message);
			return true;
		}
		catch (Exception e)
		{
			try
			{
				var rawPayload = JsonSerializer.Serialize(payload ?? new()); // serialize custom payload from firebase
				// Wraps the failure with the serialized payload so MessageError handlers can see
				// what arrived. If serialization itself fails, that failure is reported and the
				// original exception is raised unchanged.
				e = new($"Error processing push payload: {rawPayload}", e);
			} 
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
			}

			// low level notification
			MessageError?.Invoke(this, e);
		}

		message = null;
		return false;
	}

	#endregion
	// ..................................................................................................
	#region deferred

    public virtual void DeferPushMessageUntil(PushNotificationMessage message, string eventId)
	{
		// Sets compare messages by equality, so the same message deferred twice for one event is
		// raised once. A null eventId throws from the dictionary.
		if (DeferredPushMessages.TryGetValue(eventId, out var messages))
			messages.Add(message);
		else 
			DeferredPushMessages.Add(eventId, new HashSet<PushNotificationMessage> { message });
    }

	public virtual void HandleDeferredPushMessages(string eventId)
	{
		if (DeferredPushMessages.TryGetValue(eventId, out var messages))
		{
			// Messages are raised in set enumeration order, which need not match the order they
			// were deferred in. An unknown eventId does nothing.
			foreach (var message in messages)
				InvokePushMessageReceived(message);

			DeferredPushMessages.Remove(eventId);
		}
    }

    public virtual void CancelDeferredPushMessages(string eventId)
    {
        DeferredPushMessages.Remove(eventId);
    }

	/// <summary>
	/// Both immediate and deferred raises go through here, so handlers run on the main thread.
	/// </summary>
	protected virtual void InvokePushMessageReceived(PushNotificationMessage message) =>
		MainThread.BeginInvokeOnMainThread(() => MessageReceived?.Invoke(this, message));

	#endregion
	// --------------------------------------------------------------------------------------------------
	#region IDisposable

	public virtual void Dispose()
	{
		DeferredPushMessages.Clear();
	}

    #endregion
    #endregion
    // ==================================================================================================
    #region nested

    protected class DeferredPushMessageCollection : Dictionary<string, ISet<PushNotificationMessage>>
	{
    }

    #endregion
}
