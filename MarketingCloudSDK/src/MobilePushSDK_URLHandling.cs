/*
 * Registers URL handling delegates on the native object of a MobilePushSDK instance, with one
 * method for the MELLEVEX delegate type and one for the MarketingCloudSDK type, each sending a
 * single setter message.
 */
using UIKit;
using ObjCRuntime;
using CoreFoundation;
using Foundation;
using MarketingCloudSDK;

#nullable enable

namespace MarketingCloudSDK {
	public static class MobilePushSDK_URLHandling {
		[Export ("quaneno_setMelleVexURLHandlingDelegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetMelleVexURLHandlingDelegate (this MobilePushSDK This, global::MELLEVEX.MelleVexURLHandlingDelegate @delegate)
		{
			// GetHandle tolerates a null delegate and yields a nil handle, so null is passed
			// through instead of being rejected.
			var @delegate__handle__ = @delegate.GetHandle ();
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setMelleVexURLHandlingDelegate:"), @delegate__handle__);
		}

		[Export ("quaneno_setURLHandlingDelegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetURLHandlingDelegate (this MobilePushSDK This, MarketingCloudSDKURLHandlingDelegate @delegate)
		{
			// Same nil behaviour as the MelleVex variant, but this one takes the MarketingCloudSDK
			// delegate type.
			var @delegate__handle__ = @delegate.GetHandle ();
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setURLHandlingDelegate:"), @delegate__handle__);
		}

		/// <summary>
		/// Holds the native MobilePushSDK class handle, which is looked up once when this static
		/// class is initialised.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MobilePushSDK");
	}
}
