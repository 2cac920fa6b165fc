/*
 * Presents a native cellular-connection object as a managed NSObject with two nullable strings,
 * carrier name and technology. Each getter sends its selector and copies the native string into a
 * managed one with CFString.FromHandle. Like the other wrappers, it sends to the superclass when
 * IsDirectBinding is false. Instances are reached through DDRUMViewEventRUMConnectivity.Cellular.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia37DDRUMViewEventRUMConnectivityCellular", true)]
	public partial class DDRUMViewEventRUMConnectivityCellular : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia37DDRUMViewEventRUMConnectivityCellular");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventRUMConnectivityCellular (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventRUMConnectivityCellular (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Nullable, because the native side may have no carrier name. The value is read fresh on
		/// each access.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("carrierName")]
		public virtual string? CarrierName {
			get {
				if (IsDirectBinding) {
					// Direct send to this object. The other branch goes to the superclass, so a
					// managed subclass that exports carrierName itself is not called back into.
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("carrierName")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("carrierName")));
				}
			}
		}

		/// <summary>
		/// Same read path as CarrierName, with the technology selector. The two strings come from
		/// separate sends.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("technology")]
		public virtual string? Technology {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("technology")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("technology")));
				}
			}
		}
	}
}
