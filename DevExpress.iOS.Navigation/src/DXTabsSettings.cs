using System;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using CoreAnimation;
using Foundation;
using CoreFoundation;
using System.ComponentModel;
using CoreGraphics;
using UIKit;

#nullable enable

namespace DevExpress.iOS.Navigation {
	/// <summary>
	/// The managed DXTabsSettings binds the native class "DXTabControlSettings".
	/// </summary>
	[Foundation.Register("DXTabControlSettings", true)]
	public class DXTabsSettings : NSObject
	{
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXTabsSettings() : base(NSObjectFlag.Empty)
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
		protected DXTabsSettings(NSObjectFlag t) : base(t)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXTabsSettings(NativeHandle handle) : base(handle)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("DXTabControlSettings");

		public override NativeHandle ClassHandle { get { return class_ptr; } }
		/// <summary>
		/// Native assign semantics; the tab bar settings object stays alive only through the cached
		/// field below.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("tabBarSettings", ArgumentSemantic.Assign)]
		public virtual DXTabBarSettings? TabBar {
			get {
				DXTabBarSettings? __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<DXTabBarSettings>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("tabBarSettings")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<DXTabBarSettings>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("tabBarSettings")));
				}
				MarkDirty();
				__mt_TabBar_var = __ret;
				return __ret;
			}
			set {
				// A null value throws here, so the tab bar settings cannot be cleared through this
				// setter.
				NativeHandle __handle2 = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setTabBarSettings:"), __handle2);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setTabBarSettings:"), __handle2);
				}
				MarkDirty();
				__mt_TabBar_var = value;
			}
		}
		/// <summary>
		/// Strong managed reference that mirrors the assigned native TabBar object.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object? __mt_TabBar_var;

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
				__mt_TabBar_var = null;
			}
		}
	}
}
