/*
 * Presents a native object carrying a replay level as a managed NSObject. Its single getter reads
 * an integer from the native side and converts it to the DDRUMViewEventPrivacyReplayLevel enum.
 * IsDirectBinding, which the constructors set, picks a direct send or a send to the superclass.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia21DDRUMViewEventPrivacy", true)]
	public partial class DDRUMViewEventPrivacy : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia21DDRUMViewEventPrivacy");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventPrivacy (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventPrivacy (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// There is no ArgumentSemantic, because the value is a plain integer, not an object.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("replayLevel")]
		public virtual DDRUMViewEventPrivacyReplayLevel ReplayLevel {
			get {
				DDRUMViewEventPrivacyReplayLevel ret;
				if (IsDirectBinding) {
					// The native-sized integer result is widened to long and then cast to the
					// enum. For example, a raw 1 becomes the member whose value is 1. A raw value
					// that no member has still casts without error, as an unnamed enum value.
					ret = (DDRUMViewEventPrivacyReplayLevel) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("replayLevel"));
				} else {
					ret = (DDRUMViewEventPrivacyReplayLevel) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("replayLevel"));
				}
				return ret;
			}
		}
	}
}
