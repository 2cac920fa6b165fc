/*
 * Binds a native protocol with one required method, which receives a URL together with a type
 * string. The internal wrapper forwards that call to a native implementer. Managed code handles
 * URLs by subclassing the abstract model class and overriding HandleURL.
 */
using System;
using System.ComponentModel;

using Foundation;
using ObjCRuntime;

namespace MarketingCloudSDK {
	/// <summary>
	/// Used when a native URL handler has no managed counterpart; calls forward directly to
	/// quaneno_handleURL:type:.
	/// </summary>
	internal sealed class MarketingCloudSDKURLHandlingDelegateWrapper : BaseWrapper, IMarketingCloudSDKURLHandlingDelegate {
		/// <summary>
		/// The runtime calls this constructor reflectively, and the owns flag decides whether the
		/// wrapper takes ownership of the handle.
		/// </summary>
		[Preserve (Conditional = true)]
		public MarketingCloudSDKURLHandlingDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("quaneno_handleURL:type:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void HandleURL (NSUrl url, string type)
		{
			// The URL is checked first, so a null url throws even when type is also null.
			var __obj_url = url.GetNonNullHandle (nameof (url));
			if (type is null)
				throw new ArgumentNullException (nameof (type));
			// The native string lives only for this call and is released once quaneno_handleURL:type:
			// returns.
			IntPtr __arg_type = CoreFoundation.CFString.CreateNative (type);
			// The url handle and the temporary type string are passed in selector order.
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (Handle, Selector.GetHandle ("quaneno_handleURL:type:"), __obj_url, __arg_type);
			CoreFoundation.CFString.ReleaseNative (__arg_type);
		}
	}

	// @protocol MarketingCloudSDKURLHandlingDelegate
	[Protocol]
	[Register ("ApiDefinitions__MarketingCloudSDK_MarketingCloudSDKURLHandlingDelegate", false)]
	[Model]
	public abstract class MarketingCloudSDKURLHandlingDelegate : NSObject, IMarketingCloudSDKURLHandlingDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MarketingCloudSDKURLHandlingDelegate () : base (NSObjectFlag.Empty)
		{
			// This is always false because only managed subclasses exist. Init therefore goes to
			// the native superclass implementation.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MarketingCloudSDKURLHandlingDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MarketingCloudSDKURLHandlingDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		// @required -(void)quaneno_handleURL:(NSURL * _Nonnull)url type:(NSString * _Nonnull)type;
		[Export ("quaneno_handleURL:type:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void HandleURL (NSUrl url, string type)
		{
			// The base throws, so every subclass must override HandleURL and must not call base.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
