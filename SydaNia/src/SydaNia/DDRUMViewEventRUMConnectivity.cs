/*
 * Presents a native connectivity record as a managed NSObject with four read-only properties. One
 * is a nested cellular object, two are enums read from native integers, and one is an array of
 * NSNumber interface values. Each getter sends its selector on every access. Object results are
 * wrapped, integer results are cast to enums, and the array result is converted element by
 * element. IsDirectBinding, which the constructors set, chooses between a direct send and a send
 * to the superclass for all four getters.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia29DDRUMViewEventRUMConnectivity", true)]
	public partial class DDRUMViewEventRUMConnectivity : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia29DDRUMViewEventRUMConnectivity");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventRUMConnectivity (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventRUMConnectivity (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Returns the nested DDRUMViewEventRUMConnectivityCellular wrapper, which exposes carrier
		/// name and technology. It is null when the native side has no cellular object.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("cellular", ArgumentSemantic.Retain)]
		public virtual DDRUMViewEventRUMConnectivityCellular? Cellular {
			get {
				DDRUMViewEventRUMConnectivityCellular? ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMViewEventRUMConnectivityCellular>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("cellular")));
				} else {
					ret = Runtime.GetNSObject<DDRUMViewEventRUMConnectivityCellular>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cellular")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Enum read from a native integer, so it is never null.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("effectiveType")]
		public virtual DDRUMViewEventRUMConnectivityEffectiveType EffectiveType {
			get {
				DDRUMViewEventRUMConnectivityEffectiveType ret;
				if (IsDirectBinding) {
					// The result is widened to long before the enum cast. For example, a raw 3
					// maps to the member with value 3, and a value that no member has passes
					// through unchecked.
					ret = (DDRUMViewEventRUMConnectivityEffectiveType) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("effectiveType"));
				} else {
					ret = (DDRUMViewEventRUMConnectivityEffectiveType) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("effectiveType"));
				}
				return ret;
			}
		}

		/// <summary>
		/// The Copy semantic marks a copied native array. The getter rebuilds a managed array from
		/// it on each read.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("interfaces", ArgumentSemantic.Copy)]
		public virtual NSNumber [] Interfaces {
			get {
				NSNumber [] ret;
				if (IsDirectBinding) {
					// CFArray.ArrayFromHandle wraps each element as an NSNumber in native order.
					// For example, a native array of two numbers yields an NSNumber[] of length 2.
					// Changing the returned managed array does not change the native one.
					ret = CFArray.ArrayFromHandle<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("interfaces")));
				} else {
					ret = CFArray.ArrayFromHandle<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("interfaces")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Read the same way as EffectiveType, with the status selector and the
		/// DDRUMViewEventRUMConnectivityStatus enum.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("status")]
		public virtual DDRUMViewEventRUMConnectivityStatus Status {
			get {
				DDRUMViewEventRUMConnectivityStatus ret;
				if (IsDirectBinding) {
					ret = (DDRUMViewEventRUMConnectivityStatus) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("status"));
				} else {
					ret = (DDRUMViewEventRUMConnectivityStatus) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("status"));
				}
				return ret;
			}
		}
	}
}
