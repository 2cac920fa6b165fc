// Stand-in for UserNotifications.UNUserNotificationCenter (iOS SDK). Nobody answers the permission
// prompt here: a request is declined, and the settings then say Denied. Completion handlers run on a
// background thread, as on iOS.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Register ("UNUserNotificationCenter", true)]
	public class UNUserNotificationCenter : NSObject {
		UNAuthorizationStatus status = UNAuthorizationStatus.NotDetermined;

		UNUserNotificationCenter () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "currentNotificationCenter"); }
		protected internal UNUserNotificationCenter (NativeHandle handle) : base (handle) { }

		public static UNUserNotificationCenter Current { get; } = new UNUserNotificationCenter ();

		public virtual IUNUserNotificationCenterDelegate Delegate { get; set; }
		public virtual NSObject WeakDelegate { get => Delegate as NSObject; set => Delegate = value as IUNUserNotificationCenterDelegate; }

		public virtual void GetNotificationSettings (Action<UNNotificationSettings> completionHandler)
		{
			if (completionHandler is null)
				throw new ArgumentNullException (nameof (completionHandler));
			var settings = new UNNotificationSettings (status);
			Task.Run (() => completionHandler (settings));
		}

		/// <summary>
		/// Completes at once, unlike the callback form here.
		/// </summary>
		public virtual Task<UNNotificationSettings> GetNotificationSettingsAsync () => Task.FromResult (new UNNotificationSettings (status));

		public virtual void RequestAuthorization (UNAuthorizationOptions options, Action<bool, NSError> completionHandler)
		{
			if (completionHandler is null)
				throw new ArgumentNullException (nameof (completionHandler));
			status = UNAuthorizationStatus.Denied;
			Task.Run (() => completionHandler (false, null));
		}

		public virtual Task<Tuple<bool, NSError>> RequestAuthorizationAsync (UNAuthorizationOptions options)
		{
			status = UNAuthorizationStatus.Denied;
			return Task.FromResult (Tuple.Create (false, (NSError) null));
		}

		/// <summary>
		/// No-ops here; iOS clears delivered and pending notifications.
		/// </summary>
		public virtual void RemoveAllDeliveredNotifications () { }
		public virtual void RemoveAllPendingNotificationRequests () { }
		/// <summary>
		/// Ignores the count and reports no error at once; iOS sets the app badge.
		/// </summary>
		public virtual void SetBadgeCount (nint newBadgeCount, Action<NSError> completionHandler) => completionHandler?.Invoke (null);
	}
}
