// Stand-in for the UserNotifications namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace UserNotifications {
	internal static class UserNotificationsNamespace {
	}
}
