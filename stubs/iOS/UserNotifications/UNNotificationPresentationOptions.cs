// Stand-in for UserNotifications.UNNotificationPresentationOptions (iOS SDK).
namespace UserNotifications {
	[Flags]
	public enum UNNotificationPresentationOptions : ulong {
		None = 0,
		Badge = 1 << 0,
		Sound = 1 << 1,
		Alert = 1 << 2,
		List = 1 << 3,
		Banner = 1 << 4,
	}
}
