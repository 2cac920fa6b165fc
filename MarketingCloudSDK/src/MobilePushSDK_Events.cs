/*
 * Adds instance methods to MobilePushSDK as C# extension methods. Each method sends its selector
 * to the SDK object's own handle. They cover finding a message's id, registering event delegates,
 * setting the in-app message font, showing an in-app message by id, and tracking events. String
 * arguments are turned into temporary native strings that are released after the call. Object
 * arguments are passed by handle.
 */
using System;

using Foundation;
using ObjCRuntime;
using MELLEVEX;

namespace MarketingCloudSDK {
    public static class MobilePushSDK_Events {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MobilePushSDK");

		[Export ("quaneno_messageIdForMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string MessageIdForMessage (this MobilePushSDK This, NSDictionary message)
		{
			var __obj_message = message.GetNonNullHandle (nameof (message));
			// The returned native string is copied into a managed string.
			return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_messageIdForMessage:"), __obj_message));
		}

		[Export ("quaneno_setEventDelegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetEventDelegate (this MobilePushSDK This, MarketingCloudSDKEventDelegate @delegate)
		{
			// GetHandle is used rather than GetNonNullHandle, so a null delegate is sent as a zero
			// handle and is not rejected.
			var __obj_delegate = @delegate.GetHandle ();
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setEventDelegate:"), __obj_delegate);
		}

		[Export ("quaneno_setInAppEventDelegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetInAppEventDelegate (this MobilePushSDK This, MelleVexInAppMessageEventDelegate @delegate)
		{
			// As with SetEventDelegate, a null delegate goes through as a zero handle.
			var __obj_delegate = @delegate.GetHandle ();
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setInAppEventDelegate:"), __obj_delegate);
		}

		[Export ("quaneno_setInAppMessageFontName:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool SetInAppMessageFontName (this MobilePushSDK This, string fontName)
		{
			NativeHandle __arg_fontName = CoreFoundation.CFString.CreateNative (fontName);
			// The BOOL result is turned into a bool before the native string is released, and the
			// stored result is then returned.
			var __ret = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setInAppMessageFontName:"), __arg_fontName) != 0;
			CoreFoundation.CFString.ReleaseNative (__arg_fontName);
			return __ret;
		}

		[Export ("quaneno_showInAppMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void ShowInAppMessage (this MobilePushSDK This, string messageId)
		{
			// A null message id throws before any native string is created.
			if (messageId is null)
				throw new ArgumentNullException (nameof (messageId));
			NativeHandle __arg_messageId = CoreFoundation.CFString.CreateNative (messageId);
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_showInAppMessage:"), __arg_messageId);
			CoreFoundation.CFString.ReleaseNative (__arg_messageId);
		}

		[Export ("quaneno_track:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static void Track (this MobilePushSDK This, NSObject events)
		{
			// Any NSObject is accepted, and null is sent as a zero handle.
			var __obj_events = events.GetHandle ();
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_track:"), __obj_events);
		}
	}
}
