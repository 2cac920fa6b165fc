// Stand-in for AppTrackingTransparency.ATTrackingManager (iOS SDK). Nobody answers the tracking prompt
// here: a request is declined (Denied), and the status says so afterwards. The handler runs on a
// background thread, as on iOS.
namespace AppTrackingTransparency {
	public static class ATTrackingManager {
		static ATTrackingManagerAuthorizationStatus status = ATTrackingManagerAuthorizationStatus.NotDetermined;

		public static ATTrackingManagerAuthorizationStatus TrackingAuthorizationStatus => status;

		public static void RequestTrackingAuthorization (Action<ATTrackingManagerAuthorizationStatus> completion)
		{
			if (completion is null)
				throw new ArgumentNullException (nameof (completion));
			status = ATTrackingManagerAuthorizationStatus.Denied;
			Task.Run (() => completion (status));
		}

		public static Task<ATTrackingManagerAuthorizationStatus> RequestTrackingAuthorizationAsync ()
		{
			status = ATTrackingManagerAuthorizationStatus.Denied;
			return Task.FromResult (status);
		}
	}

	public enum ATTrackingManagerAuthorizationStatus : ulong {
		NotDetermined = 0,
		Restricted = 1,
		Denied = 2,
		Authorized = 3,
	}
}
