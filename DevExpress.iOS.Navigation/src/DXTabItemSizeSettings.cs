/*
 * Wraps the native NavigationItemSize Objective-C class as a managed NSObject so that tab item
 * sizing can be read and set from C#. Each property is a thin accessor that sends one selector to
 * the native object and caches nothing, so every read reflects the current native value. Every
 * accessor chooses between objc_msgSend on the object itself and objc_msgSendSuper on its native
 * superclass, based on the IsDirectBinding flag that each constructor sets.
 */
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using CoreAnimation;
using Foundation;
using CoreFoundation;
using System.ComponentModel;
using CoreGraphics;

#nullable enable

namespace DevExpress.iOS.Navigation {
	/// <summary>
	/// The registered native name differs from the C# class name; the runtime looks the class up as
	/// NavigationItemSize, so renaming the C# type does not change which native class is bound.
	/// </summary>
	[Foundation.Register("NavigationItemSize", true)]
	public class DXTabItemSizeSettings : NSObject
	{
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXTabItemSizeSettings() : base(NSObjectFlag.Empty)
		{
			// True when the instance's runtime type comes from the binding's own assembly; for a
			// subclass from another assembly, messages go to the superclass implementation so that
			// a subclass override exported under the same selector is not re-entered in a loop.
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding)
			{
				// Base(NSObjectFlag.Empty) skips native allocation, so init is sent here and
				// InitializeHandle stores the returned pointer; the selector string is used in the
				// failure message if init yields no object.
				InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
			}
			else
			{
				InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXTabItemSizeSettings(NSObjectFlag t) : base(t)
		{
			// Used when a subclass creates the native object itself; the flag is still computed so
			// the accessors route correctly.
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXTabItemSizeSettings(NativeHandle handle) : base(handle)
		{
			// Wraps an existing native object, as when the runtime surfaces one to managed code;
			// no init message is sent.
			IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("NavigationItemSize");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("isAuto")]
		public virtual bool IsAuto {
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("isAuto"));
				} else {
					ret = global::ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("isAuto"));
				}
				// Objective-C BOOL comes back as a byte; any nonzero value counts as true, so a
				// native return of 1 or 2 both read as true.
				return ret != 0;
			}
			set {
				if (IsDirectBinding) {
					// The bool is narrowed to 1 or 0 before sending, since the native setter takes
					// a one-byte BOOL.
					global::ApiDefinitions.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setIsAuto:"), (byte) (value ? 1 : 0));
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setIsAuto:"), (byte) (value ? 1 : 0));
				}
			}
		}


		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("isStar")]
		public virtual bool IsStar {
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("isStar"));
				} else {
					ret = global::ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("isStar"));
				}
				return ret != 0;
			}
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setIsStar:"), (byte) (value ? 1 : 0));
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setIsStar:"), (byte) (value ? 1 : 0));
				}
			}
		}


		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("maxSize")]
		public virtual double MaxWidth {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinitions.Messaging.Double_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("maxSize"));
				} else {
					return global::ApiDefinitions.Messaging.Double_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("maxSize"));
				}
			}
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_Double(this.Handle, global::ObjCRuntime.Selector.GetHandle("setMaxSize:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setMaxSize:"), value);
				}
			}
		}


		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("minSize")]
		public virtual double MinWidth {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinitions.Messaging.Double_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("minSize"));
				} else {
					return global::ApiDefinitions.Messaging.Double_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("minSize"));
				}
			}
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_Double(this.Handle, global::ObjCRuntime.Selector.GetHandle("setMinSize:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setMinSize:"), value);
				}
			}
		}


		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("size")]
		public virtual double Width {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinitions.Messaging.Double_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("size"));
				} else {
					return global::ApiDefinitions.Messaging.Double_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("size"));
				}
			}
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_Double(this.Handle, global::ObjCRuntime.Selector.GetHandle("setSize:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setSize:"), value);
				}
			}
		}



	}
}
