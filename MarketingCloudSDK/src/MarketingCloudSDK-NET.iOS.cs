/*
 * Exposes string constants exported by natively linked code as lazily loaded managed NSString
 * properties. Each property reads a symbol of the same name from the app's own image through
 * Dlfcn.GetStringConstant on the __Internal library handle. It caches the result in a matching
 * private static field, so the native lookup runs once per successful read. The properties share
 * no state with one another and need no call order. The named symbols must be linked into the app
 * binary at run time.
 */
namespace MarketingCloudSDK
{
	using Foundation;
	using ObjCRuntime;

	/// <summary>
	/// Nothing here is instantiated and each public property stands alone. Adding a constant means
	/// adding one backing field, one Field attribute carrying the exact exported symbol name, and
	/// one property that looks up that same name.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Backing caches, one per property below. Each stays null until its property is first
		/// read. If a lookup returns null, ??= stores null again, so the next read repeats the
		/// lookup instead of caching the miss.
		/// </summary>
		static NSString _MarketingCloudSDKErrorDomain;
		static NSString _MarketingCloudSDKInboxMessageKey;
		static NSString _QUANENOBeaconRefreshCompleteNotification;
		static NSString _QUANENODidDisplayLocationMessageNotification;
		static NSString _QUANENODidEnterLocationRegionMessageNotification;
		static NSString _QUANENODidExitLocationRegionMessageNotification;
		static NSString _QUANENODidRangeBeaconLocationMessageNotification;
		static NSString _QUANENOFoundationRegistrationResponseSucceededNotification;
		static NSString _QUANENOFoundationUNNotificationReceivedNotification;
		static NSString _QUANENOFrameworkDidBlockNotification;
		static NSString _QUANENOFrameworkDidSetupNotification;
		static NSString _QUANENOFrameworkDidTeardownNotification;
		static NSString _QUANENOInboxMessagesNewInboxMessagesNotification;
		static NSString _QUANENOInboxMessagesNotificationHandledNotification;
		static NSString _QUANENOInboxMessagesRefreshCompleteNotification;
		static NSString _QUANENOInboxMessagesUpdateStatusCompleteNotification;
		static NSString _QUANENOLocationDidFixLocationNotification;
		static NSString _QUANENOLocationDidReceiveLocationUpdateNotification;
		static NSString _QUANENOLocationDidStartMonitoringForRegionNotification;
		static NSString _QUANENOLocationGeofenceRefreshCompleteNotification;
		static NSString _QUANENOOpenDirectMessageNotificationHandledNotification;
		static NSString _SFMCURLTypeAction;
		static NSString _SFMCURLTypeCloudPage;
		static NSString _SFMCURLTypeOpenDirect;

		/// <summary>
		/// The Field attribute names the native symbol and the library that holds it, with
		/// __Internal meaning the symbol is resolved from the app's own executable rather than a
		/// separately loaded library. The attribute string and the string passed to
		/// GetStringConstant must match, or the declared binding and the actual lookup point at
		/// different symbols.
		/// </summary>
		[Field("MarketingCloudSDKErrorDomain", "__Internal")]
		public static NSString MarketingCloudSDKErrorDomain =>
			_MarketingCloudSDKErrorDomain ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "MarketingCloudSDKErrorDomain");

		/// <summary>
		/// ??= evaluates the lookup only while the cached field is null. After the first non-null
		/// result, every read returns that same NSString instance without calling into native code.
		/// </summary>
		[Field("MarketingCloudSDKInboxMessageKey", "__Internal")]
		public static NSString MarketingCloudSDKInboxMessageKey =>
			_MarketingCloudSDKInboxMessageKey ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "MarketingCloudSDKInboxMessageKey");

		[Field("QUANENOBeaconRefreshCompleteNotification", "__Internal")]
		public static NSString QUANENOBeaconRefreshCompleteNotification =>
			_QUANENOBeaconRefreshCompleteNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOBeaconRefreshCompleteNotification");

		[Field("QUANENODidDisplayLocationMessageNotification", "__Internal")]
		public static NSString QUANENODidDisplayLocationMessageNotification =>
			_QUANENODidDisplayLocationMessageNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENODidDisplayLocationMessageNotification");

		[Field("QUANENODidEnterLocationRegionMessageNotification", "__Internal")]
		public static NSString QUANENODidEnterLocationRegionMessageNotification =>
			_QUANENODidEnterLocationRegionMessageNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENODidEnterLocationRegionMessageNotification");

		[Field("QUANENODidExitLocationRegionMessageNotification", "__Internal")]
		public static NSString QUANENODidExitLocationRegionMessageNotification =>
			_QUANENODidExitLocationRegionMessageNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENODidExitLocationRegionMessageNotification");

		[Field("QUANENODidRangeBeaconLocationMessageNotification", "__Internal")]
		public static NSString QUANENODidRangeBeaconLocationMessageNotification =>
			_QUANENODidRangeBeaconLocationMessageNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENODidRangeBeaconLocationMessageNotification");

		/// <summary>
		/// The getter is an expression body, so the value of the assignment expression is what gets
		/// returned: the cached field on later reads, or the freshly looked-up string on the first.
		/// </summary>
		[Field("QUANENOFoundationRegistrationResponseSucceededNotification", "__Internal")]
		public static NSString QUANENOFoundationRegistrationResponseSucceededNotification =>
			_QUANENOFoundationRegistrationResponseSucceededNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOFoundationRegistrationResponseSucceededNotification");

		[Field("QUANENOFoundationUNNotificationReceivedNotification", "__Internal")]
		public static NSString QUANENOFoundationUNNotificationReceivedNotification =>
			_QUANENOFoundationUNNotificationReceivedNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOFoundationUNNotificationReceivedNotification");

		/// <summary>
		/// The backing fields have no initializers and lookups are deferred until first access. A
		/// symbol missing from the binary therefore shows up only when this particular property is
		/// read, not when the Constants class is first touched.
		/// </summary>
		[Field("QUANENOFrameworkDidBlockNotification", "__Internal")]
		public static NSString QUANENOFrameworkDidBlockNotification =>
			_QUANENOFrameworkDidBlockNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOFrameworkDidBlockNotification");

		[Field("QUANENOFrameworkDidSetupNotification", "__Internal")]
		public static NSString QUANENOFrameworkDidSetupNotification =>
			_QUANENOFrameworkDidSetupNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOFrameworkDidSetupNotification");

		[Field("QUANENOFrameworkDidTeardownNotification", "__Internal")]
		public static NSString QUANENOFrameworkDidTeardownNotification =>
			_QUANENOFrameworkDidTeardownNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOFrameworkDidTeardownNotification");

		/// <summary>
		/// Worked trace: the first read finds the field null, calls GetStringConstant with the
		/// handle and this symbol name, stores the NSString and returns it. A second read finds the
		/// field non-null and returns it directly, so one native lookup serves both reads.
		/// </summary>
		[Field("QUANENOInboxMessagesNewInboxMessagesNotification", "__Internal")]
		public static NSString QUANENOInboxMessagesNewInboxMessagesNotification =>
			_QUANENOInboxMessagesNewInboxMessagesNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOInboxMessagesNewInboxMessagesNotification");

		[Field("QUANENOInboxMessagesNotificationHandledNotification", "__Internal")]
		public static NSString QUANENOInboxMessagesNotificationHandledNotification =>
			_QUANENOInboxMessagesNotificationHandledNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOInboxMessagesNotificationHandledNotification");

		[Field("QUANENOInboxMessagesRefreshCompleteNotification", "__Internal")]
		public static NSString QUANENOInboxMessagesRefreshCompleteNotification =>
			_QUANENOInboxMessagesRefreshCompleteNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOInboxMessagesRefreshCompleteNotification");

		[Field("QUANENOInboxMessagesUpdateStatusCompleteNotification", "__Internal")]
		public static NSString QUANENOInboxMessagesUpdateStatusCompleteNotification =>
			_QUANENOInboxMessagesUpdateStatusCompleteNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOInboxMessagesUpdateStatusCompleteNotification");

		/// <summary>
		/// Libraries.__Internal.Handle is the handle passed to the symbol lookup for every property
		/// in this class, so all of these constants are read from the same image.
		/// </summary>
		[Field("QUANENOLocationDidFixLocationNotification", "__Internal")]
		public static NSString QUANENOLocationDidFixLocationNotification =>
			_QUANENOLocationDidFixLocationNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOLocationDidFixLocationNotification");

		[Field("QUANENOLocationDidReceiveLocationUpdateNotification", "__Internal")]
		public static NSString QUANENOLocationDidReceiveLocationUpdateNotification =>
			_QUANENOLocationDidReceiveLocationUpdateNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOLocationDidReceiveLocationUpdateNotification");

		[Field("QUANENOLocationDidStartMonitoringForRegionNotification", "__Internal")]
		public static NSString QUANENOLocationDidStartMonitoringForRegionNotification =>
			_QUANENOLocationDidStartMonitoringForRegionNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOLocationDidStartMonitoringForRegionNotification");

		[Field("QUANENOLocationGeofenceRefreshCompleteNotification", "__Internal")]
		public static NSString QUANENOLocationGeofenceRefreshCompleteNotification =>
			_QUANENOLocationGeofenceRefreshCompleteNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOLocationGeofenceRefreshCompleteNotification");

		[Field("QUANENOOpenDirectMessageNotificationHandledNotification", "__Internal")]
		public static NSString QUANENOOpenDirectMessageNotificationHandledNotification =>
			_QUANENOOpenDirectMessageNotificationHandledNotification ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "QUANENOOpenDirectMessageNotificationHandledNotification");

		/// <summary>
		/// The remaining properties follow the identical lazy lookup and differ only in symbol
		/// name. A renamed native symbol therefore requires updating the attribute string and the
		/// lookup string together, plus the backing field if the property is renamed.
		/// </summary>
		[Field("SFMCURLTypeAction", "__Internal")]
		public static NSString SFMCURLTypeAction =>
			_SFMCURLTypeAction ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "SFMCURLTypeAction");

		[Field("SFMCURLTypeCloudPage", "__Internal")]
		public static NSString SFMCURLTypeCloudPage =>
			_SFMCURLTypeCloudPage ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "SFMCURLTypeCloudPage");

		/// <summary>
		/// Last member. A new constant goes after this one, with its own backing field declared
		/// alongside the others at the top of the class so each property keeps a separate cache.
		/// </summary>
		[Field("SFMCURLTypeOpenDirect", "__Internal")]
		public static NSString SFMCURLTypeOpenDirect =>
			_SFMCURLTypeOpenDirect ??= Dlfcn.GetStringConstant(Libraries.__Internal.Handle, "SFMCURLTypeOpenDirect");
	}
}
