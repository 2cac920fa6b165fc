/*
 * Reads and sets four native feature switches on a MobilePushSDK instance through extension
 * methods: analytics, inbox, location and Pi analytics. Each getter sends a selector with no
 * arguments and turns the native BOOL byte into a bool, where any non-zero value means true. Each
 * setter sends its bool as the byte 1 or 0 to the matching set selector.
 */
using Foundation;
using ObjCRuntime;

namespace MarketingCloudSDK {
    public static class MobilePushSDK_FeatureToggle {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MobilePushSDK");

        /// <summary>
        /// This reads the current native value each time it is called; nothing is cached on the
        /// managed side.
        /// </summary>
        [Export ("quaneno_isAnalyticsEnabled")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool IsAnalyticsEnabled (this MobilePushSDK This)
		{
			// For example, a returned byte of 1, or any other non-zero byte, gives true, and 0
			// gives false.
			return ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_isAnalyticsEnabled")) != 0;
		}

		[Export ("quaneno_isInboxEnabled")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool IsInboxEnabled (this MobilePushSDK This)
		{
			return ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_isInboxEnabled")) != 0;
		}

		[Export ("quaneno_isLocationEnabled")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool IsLocationEnabled (this MobilePushSDK This)
		{
			return ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_isLocationEnabled")) != 0;
		}

		[Export ("quaneno_isPiAnalyticsEnabled")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool IsPiAnalyticsEnabled (this MobilePushSDK This)
		{
			return ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_isPiAnalyticsEnabled")) != 0;
		}

		[Export ("quaneno_setAnalyticsEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetAnalyticsEnabled (this MobilePushSDK This, bool analyticsEnabled)
		{
			// true is sent as 1 and false as 0, which is the form the native BOOL parameter
			// expects.
			ApiDefinitions.Messaging.void_objc_msgSend_bool (This.Handle, Selector.GetHandle ("quaneno_setAnalyticsEnabled:"), analyticsEnabled ? (byte)1 : (byte)0);
		}

		[Export ("quaneno_setInboxEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetInboxEnabled (this MobilePushSDK This, bool inboxEnabled)
		{
			ApiDefinitions.Messaging.void_objc_msgSend_bool (This.Handle, Selector.GetHandle ("quaneno_setInboxEnabled:"), inboxEnabled ? (byte)1 : (byte)0);
		}

		[Export ("quaneno_setLocationEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetLocationEnabled (this MobilePushSDK This, bool locationEnabled)
		{
			ApiDefinitions.Messaging.void_objc_msgSend_bool (This.Handle, Selector.GetHandle ("quaneno_setLocationEnabled:"), locationEnabled ? (byte)1 : (byte)0);
		}

		[Export ("quaneno_setPiAnalyticsEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetPiAnalyticsEnabled (this MobilePushSDK This, bool analyticsEnabled)
		{
			// The parameter is named analyticsEnabled, but it is sent to the Pi analytics setter,
			// not to the plain analytics one.
			ApiDefinitions.Messaging.void_objc_msgSend_bool (This.Handle, Selector.GetHandle ("quaneno_setPiAnalyticsEnabled:"), analyticsEnabled ? (byte)1 : (byte)0);
		}
    }
}
