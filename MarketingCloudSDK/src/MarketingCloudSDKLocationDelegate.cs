/*
 * Binds a native protocol that decides whether a location message is shown for a region. It has
 * two sides. The internal wrapper forwards calls to a native object that implements the protocol.
 * The abstract model class is the base that managed code subclasses to answer the question itself.
 */
using System.ComponentModel;

using Foundation;
using ObjCRuntime;

namespace MarketingCloudSDK {
	/// <summary>
	/// The runtime creates this wrapper around a native handle when no managed instance stands for
	/// it. The owns flag is passed on to BaseWrapper.
	/// </summary>
	internal sealed class MarketingCloudSDKLocationDelegateWrapper : BaseWrapper, IMarketingCloudSDKLocationDelegate {
		[Preserve (Conditional = true)]
		public MarketingCloudSDKLocationDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("quaneno_shouldShowLocationMessage:forRegion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool ShouldShowLocationMessageForRegion (NSDictionary message, NSDictionary region)
		{
			// Both dictionaries are checked for null before the native call, message first and
			// then region.
			var __obj_message = message.GetNonNullHandle (nameof (message));
			var __obj_region = region.GetNonNullHandle (nameof (region));
			// The native BOOL comes back as a byte, and any non-zero value maps to true.
			return ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle_NativeHandle (Handle, Selector.GetHandle ("quaneno_shouldShowLocationMessage:forRegion:"), __obj_message, __obj_region) != 0;
		}
	}

	// @protocol MarketingCloudSDKLocationDelegate
	[Protocol]
	[Register ("ApiDefinitions__MarketingCloudSDK_MarketingCloudSDKLocationDelegate", false)]
	[Model]
	public abstract class MarketingCloudSDKLocationDelegate : NSObject, IMarketingCloudSDKLocationDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MarketingCloudSDKLocationDelegate () : base (NSObjectFlag.Empty)
		{
			// This is always false because the class is abstract: every instance is a managed
			// subclass, so init is always sent to the native superclass.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MarketingCloudSDKLocationDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MarketingCloudSDKLocationDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		// @required -(BOOL)quaneno_shouldShowLocationMessage:(NSDictionary<NSString *,id> * _Nonnull)message forRegion:(NSDictionary<NSString *,id> * _Nonnull)region __attribute__((warn_unused_result));
		[Export ("quaneno_shouldShowLocationMessage:forRegion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldShowLocationMessageForRegion (NSDictionary message, NSDictionary region)
		{
			// The base implementation throws, so an override must return its own answer and must
			// not call base.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
