// Stand-in for UserNotifications.UNAuthorizationStatus (iOS SDK).
namespace UserNotifications {
	public enum UNAuthorizationStatus : long {
		NotDetermined = 0,
		Denied = 1,
		Authorized = 2,
		Provisional = 3,
		Ephemeral = 4,
	}
}
