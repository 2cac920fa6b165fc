/*
 * Presents a native device description as a managed NSObject with four nullable strings
 * (architecture, brand, model and name) and a device-type enum. The string getters copy native
 * strings with CFString.FromHandle. The type getter casts a native integer to
 * DDRUMViewEventRUMDeviceRUMDeviceType. Every getter checks IsDirectBinding, set in both
 * constructors, to send either to the object or to its superclass, and no value is cached between
 * reads.
 */
#pragma warning disable APL0003

using System;
using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia23DDRUMViewEventRUMDevice", true)]
	public partial class DDRUMViewEventRUMDevice : NSObject {
		/// <summary>
		/// Native class handle, looked up once by name. ClassHandle returns it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia23DDRUMViewEventRUMDevice");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventRUMDevice (NSObjectFlag t) : base (t)
		{
			// False only for a subclass from another assembly. That case makes every getter use
			// the superclass send.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventRUMDevice (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Returns null when the native architecture string is nil, and otherwise a new managed
		/// copy on each read.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("architecture")]
		public virtual string? Architecture {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("architecture")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("architecture")));
				}
			}
		}

		/// <summary>
		/// Same read path as Architecture, for the brand selector.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("brand")]
		public virtual string? Brand {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("brand")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("brand")));
				}
			}
		}

		/// <summary>
		/// Same read path as Architecture, for the model selector.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("model")]
		public virtual string? Model {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("model")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("model")));
				}
			}
		}

		/// <summary>
		/// Same read path as Architecture, for the name selector.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("name")]
		public virtual string? Name {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("name")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("name")));
				}
			}
		}

		/// <summary>
		/// The device type is an enum read from an integer, so unlike the strings above it cannot
		/// be null.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("type")]
		public virtual DDRUMViewEventRUMDeviceRUMDeviceType Type {
			get {
				DDRUMViewEventRUMDeviceRUMDeviceType ret;
				if (IsDirectBinding) {
					// The native integer is widened to long and then cast. For example, a raw 0
					// becomes the member with value 0. Values that match no member are not
					// rejected.
					ret = (DDRUMViewEventRUMDeviceRUMDeviceType) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("type"));
				} else {
					ret = (DDRUMViewEventRUMDeviceRUMDeviceType) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("type"));
				}
				return ret;
			}
		}
	}
}
