/*
 * Exposes two static queries on a native utility class. Each one asks whether the app delegate, or
 * the user-notification delegate, implements a selector named by a string. Neither needs an
 * instance: the message is sent to the class handle itself, so it is a native class method. The
 * constructors only exist to create or wrap instances and are not needed for the queries.
 */
using System.ComponentModel;

using Foundation;
using ObjCRuntime;

namespace MarketingCloudSDK {
	// @interface MarketingCloudSDKSelectorUtils : NSObject
	[Register ("_TtC17MarketingCloudSDK30MarketingCloudSDKSelectorUtils", true)]
	public class MarketingCloudSDKSelectorUtils : NSObject {
		/// <summary>
		/// This handle doubles as the receiver for the two static methods below.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC17MarketingCloudSDK30MarketingCloudSDKSelectorUtils");

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MarketingCloudSDKSelectorUtils () : base (NSObjectFlag.Empty)
		{
			// This is true only for this exact binding type or other types in its assembly. A
			// subclass elsewhere uses the superclass init.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MarketingCloudSDKSelectorUtils (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MarketingCloudSDKSelectorUtils (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("isAppDelegateImplementsSelector:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool IsAppDelegateImplementsSelector (string selector)
		{
			// A null selector name throws before any native string is created.
			if (selector is null) {
				ThrowHelper.ThrowArgumentNullException (nameof (selector));
			}
			// The selector name crosses to native code as a temporary CFString. It is released
			// right after the call, and the result is read before that.
			NativeHandle __arg_selector = CoreFoundation.CFString.CreateNative (selector);
			var __ret = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("isAppDelegateImplementsSelector:"), __arg_selector);
			CoreFoundation.CFString.ReleaseNative (__arg_selector);
			// Any non-zero BOOL byte means the delegate implements the selector.
			return __ret != 0;
		}

		[Export ("isUserNotificationDelegateImplementsSelector:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool IsUserNotificationDelegateImplementsSelector (string selector)
		{
			if (selector is null) {
				ThrowHelper.ThrowArgumentNullException (nameof (selector));
			}
			NativeHandle __arg_selector = CoreFoundation.CFString.CreateNative (selector);
			// This follows the same pattern as the app-delegate query: the class-level send, the
			// temporary string and its release.
			var __ret = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("isUserNotificationDelegateImplementsSelector:"), __arg_selector);
			CoreFoundation.CFString.ReleaseNative (__arg_selector);
			return __ret != 0;
		}
	}
}
