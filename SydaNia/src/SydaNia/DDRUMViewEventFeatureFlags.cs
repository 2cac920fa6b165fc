/*
 * Presents a native object holding a dictionary of feature-flag information, keyed by NSString, as
 * a managed NSObject with one read-only property. The getter sends featureFlagsInfo to the native
 * object, or to its superclass when IsDirectBinding is false, and wraps the returned pointer as a
 * typed NSDictionary.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia26DDRUMViewEventFeatureFlags", true)]
	public partial class DDRUMViewEventFeatureFlags : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia26DDRUMViewEventFeatureFlags");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventFeatureFlags (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventFeatureFlags (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// The Copy semantic records that the native property copies the dictionary it is given.
		/// Reading it here wraps whatever the native side returns, and the value is null if that is
		/// nil.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("featureFlagsInfo", ArgumentSemantic.Copy)]
		public virtual NSDictionary<NSString, NSObject>? FeatureFlagsInfo {
			get {
				NSDictionary<NSString, NSObject>? ret;
				// The generic type argument only fixes the managed view of keys and values. The
				// native dictionary decides what the entries actually are.
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSObject>>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("featureFlagsInfo")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSObject>>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("featureFlagsInfo")));
				}
				return ret;
			}
		}
	}
}
