// Stand-in for Foundation.NSNotificationEventArgs (iOS SDK): a notification handed to a typed observer.
namespace Foundation {
	public class NSNotificationEventArgs : EventArgs {
		public NSNotificationEventArgs (NSNotification notification) { Notification = notification; }

		public NSNotification Notification { get; }
	}
}
