/*
 * Wraps the native DXTabItemViewInfo object, which holds a tab item's display settings together
 * with its data. Both properties use assign semantics, so the native side does not retain the
 * object; each getter and setter therefore also stores the managed wrapper in a private field to
 * keep it reachable while this object lives. MarkDirty on each access flags that the managed
 * instance holds state, so the runtime keeps this managed peer instead of creating a new one.
 * Dispose drops the cached references once the native handle is gone.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using CoreAnimation;
using Foundation;
using CoreGraphics;
using CoreFoundation;
using System.ComponentModel;
using UIKit;

#nullable enable

namespace DevExpress.iOS.Navigation {
	[Foundation.Register("DXTabItemViewInfo", true)]
	public class DXTabItemViewInfo : NSObject
	{
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXTabItemViewInfo() : base(NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding)
			{
				InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
			}
			else
			{
				InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXTabItemViewInfo(NSObjectFlag t) : base(t)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXTabItemViewInfo(NativeHandle handle) : base(handle)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("DXTabItemViewInfo");

		public override NativeHandle ClassHandle { get { return class_ptr; } }
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("displaySettings", ArgumentSemantic.Assign)]
		public virtual DXTabItemDisplaySettings? DisplaySettings {
			get {
				DXTabItemDisplaySettings? __ret;
				if (IsDirectBinding) {
					// GetNSObject returns the existing managed wrapper for the handle or creates
					// one, and yields null when the native property is nil.
					__ret = global::ObjCRuntime.Runtime.GetNSObject<DXTabItemDisplaySettings>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("displaySettings")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<DXTabItemDisplaySettings>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("displaySettings")));
				}
				// Caching even a value that was only read ties its lifetime to this object, since
				// the native assign property would not keep it alive.
				MarkDirty();
				__mt_DisplaySettings_var = __ret;
				return __ret;
			}
			set {
				// Although the property type is nullable, GetNonNullHandle rejects null with an
				// ArgumentNullException before any message is sent, so the native value can't be
				// cleared through this setter.
				NativeHandle __handle2 = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setDisplaySettings:"), __handle2);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setDisplaySettings:"), __handle2);
				}
				// The field is updated only after the native setter returns, so a send that throws
				// leaves the old cached reference in place.
				MarkDirty();
				__mt_DisplaySettings_var = value;
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("viewData", ArgumentSemantic.Assign)]
		public virtual DXTabItemData? ViewData {
			get {
				DXTabItemData? __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<DXTabItemData>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("viewData")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<DXTabItemData>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("viewData")));
				}
				MarkDirty();
				__mt_ViewData_var = __ret;
				return __ret;
			}
			set {
				// Same rule as DisplaySettings: null is refused before the native call.
				NativeHandle __handle2 = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setViewData:"), __handle2);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setViewData:"), __handle2);
				}
				MarkDirty();
				__mt_ViewData_var = value;
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object? __mt_DisplaySettings_var;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object? __mt_ViewData_var;

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			// From a GC perspective, these values are strong references, but only on the instance (that is, it
			// doesn't prevent the owner that is holding this instance alive from getting collected).
			//
			// When this object is disposed, null out our strong reference back to the owner, to make
			// sure that we can be collected as soon as possible (don't wait for the GC).
			//
			//   This will cause the behavior of the managed object to change after it has been disposed
			//   (but since it's disposed, it's not possible to invoke any instance methods anyway).
			if (Handle == IntPtr.Zero) {
				__mt_DisplaySettings_var = null;
				__mt_ViewData_var = null;
			}
		}
	}
}
