/*
 * Forwards location queries, control of location monitoring and registration of location delegates
 * from a MobilePushSDK instance to its native object, with one Objective-C message per method.
 * StartWatchingLocation and StopWatchingLocation change the monitoring state on the native side.
 * WatchingLocation and GetLocationEnabled read state back as BOOLs, converted with a non-zero
 * test. Dictionaries go in and out by handle, and nil results come back as null through
 * Runtime.GetNSObject.
 */
using UIKit;
using ObjCRuntime;
using CoreFoundation;
using Foundation;
using MarketingCloudSDK;

#nullable enable

namespace MarketingCloudSDK {
	public static class MobilePushSDK_Location {
		[Export ("quaneno_lastKnownLocation")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSString>? GetLastKnownLocation (this MobilePushSDK This)
		{
			// Runtime.GetNSObject gives null when the native side returns nil, which the nullable
			// return type reflects.
			return Runtime.GetNSObject<global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSString>> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_lastKnownLocation")));
		}

		[Export ("quaneno_locationEnabled")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool GetLocationEnabled (this MobilePushSDK This)
		{
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_locationEnabled")) != 0;
		}

		[Export ("quaneno_regionFromDictionary:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::CoreLocation.CLRegion? RegionFromDictionary (this MobilePushSDK This, global::Foundation.NSDictionary dictionary)
		{
			var dictionary__handle__ = dictionary.GetNonNullHandle (nameof (dictionary));
			// GetNonNullHandle rejects a null dictionary, and the reply is wrapped as a CLRegion,
			// or is null if the native method returns nil.
			return Runtime.GetNSObject<global::CoreLocation.CLRegion> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_regionFromDictionary:"), dictionary__handle__));
		}

		[Export ("quaneno_setLocationDelegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetLocationDelegate (this MobilePushSDK This, IMarketingCloudSDKLocationDelegate @delegate)
		{
			// GetHandle accepts null, unlike GetNonNullHandle, so a null delegate is sent as nil
			// instead of throwing.
			var @delegate__handle__ = @delegate.GetHandle ();
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setLocationDelegate:"), @delegate__handle__);
		}

		[Export ("quaneno_setMelleVexLocationDelegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetMelleVexLocationDelegate (this MobilePushSDK This, global::MELLEVEX.IMelleVexLocationDelegate @delegate)
		{
			// Handled the same way as SetLocationDelegate, but for the delegate interface declared
			// in MELLEVEX.
			var @delegate__handle__ = @delegate.GetHandle ();
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setMelleVexLocationDelegate:"), @delegate__handle__);
		}

		[Export ("quaneno_startWatchingLocation")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void StartWatchingLocation (this MobilePushSDK This)
		{
			// Returns nothing, so callers read the resulting state through WatchingLocation.
			global::ApiDefinitions.Messaging.void_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_startWatchingLocation"));
		}

		[Export ("quaneno_stopWatchingLocation")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void StopWatchingLocation (this MobilePushSDK This)
		{
			global::ApiDefinitions.Messaging.void_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_stopWatchingLocation"));
		}

		[Export ("quaneno_watchingLocation")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool WatchingLocation (this MobilePushSDK This)
		{
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_watchingLocation")) != 0;
		}

		/// <summary>
		/// Holds the native MobilePushSDK class handle, which is looked up once at type
		/// initialisation.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MobilePushSDK");
	}
}
