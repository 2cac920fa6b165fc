/*
 * Exposes a native editor-settings object to C# as a set of properties, each forwarding to a
 * matching getter or setter selector on the native instance and converting values between managed
 * and native forms. Every accessor chooses between sending the message to the object itself or to
 * its native superclass, based on IsDirectBinding, which each constructor sets. Object-valued
 * properties exported with Assign semantics also store the last value read or written in a private
 * field, and Dispose clears those fields once the native handle is gone. Setters for object and
 * string properties reject null, except LabelIcon.
 */
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using CoreFoundation;
using System;
using System.Runtime.InteropServices;
using ApiDefinition;

namespace DevExpress.iOS.DataForm {
	/// <summary>
	/// Binds this managed type to the native class of the same name; the second argument marks it
	/// as a wrapper around a class that already exists natively, not one to be created from managed
	/// code.
	/// </summary>
	[Register("DataFormEditorInfo", true)]
	public class DataFormEditorInfo : NSObject {
		/// <summary>
		/// Native class handle, looked up once by name when the type is first used and shared by
		/// all instances.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DataFormEditorInfo");
		/// <summary>
		/// Returning the cached handle tells the NSObject base which native class this instance
		/// belongs to, for example when the base allocates the native object.
		/// </summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[Export("init")]
		public DataFormEditorInfo() : base(NSObjectFlag.Empty) {
			// True when the object's runtime type is declared in this binding assembly; an
			// instance of a subclass from another assembly gets false. Every accessor below
			// branches on this value.
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			if(IsDirectBinding) {
				// Direct case: init goes to the object itself, and the pointer init returns, which
				// may differ from the allocated one, becomes the handle.
				InitializeHandle(Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
			} else {
				// Subclass case: objc_msgSendSuper runs the native class's own init rather than
				// any override the managed subclass exports under the same selector, which would
				// otherwise call back into managed code.
				InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DataFormEditorInfo(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DataFormEditorInfo(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("backgroundColor")]
		public virtual UIColor BackgroundColor {
			get {
				UIColor ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("backgroundColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("backgroundColor")));
				}
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setBackgroundColor:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setBackgroundColor:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// Exported with Assign semantics, so the native side does not retain the font. Both the
		/// getter and the setter store the object in __mt_BottomTextFont_var, so this instance
		/// holds a managed reference to it. MarkDirty flags this instance to the runtime.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("bottomTextFont", ArgumentSemantic.Assign)]
		public virtual UIFont BottomTextFont {
			get {
				UIFont ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("bottomTextFont")));
				} else {
					ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("bottomTextFont")));
				}
				// MarkDirty runs before the field is updated, in both the getter and the setter.
				// The same two steps appear in every Assign object property below.
				this.MarkDirty();
				var __ret = ret;
				__mt_BottomTextFont_var = __ret;
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setBottomTextFont:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setBottomTextFont:"), value.Handle);
				}
				this.MarkDirty();
				__mt_BottomTextFont_var = value;
			}
		}
		/// <summary>
		/// Exported with Copy semantics. Unlike the Assign properties, no managed reference is
		/// stored, and the setter rejects null.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("customView", ArgumentSemantic.Copy)]
		public virtual UIView CustomView {
			get {
				UIView ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIView>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("customView")));
				} else {
					ret = Runtime.GetNSObject<UIView>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("customView")));
				}
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setCustomView:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setCustomView:"), value.Handle);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("editorHorizontalAlignment")]
		public virtual DevExpress.iOS.DataForm.HorizontalAlignment EditorHorizontalAlignment {
			// The native value is an integer. The getter widens it to long before casting to the
			// enum. A native value with no matching enum member still casts without error and
			// comes back as its raw number.
			get {
				HorizontalAlignment ret;
				if(IsDirectBinding) {
					ret = (HorizontalAlignment)(long)Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("editorHorizontalAlignment"));
				} else {
					ret = (HorizontalAlignment)(long)Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("editorHorizontalAlignment"));
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					// The setter narrows the enum through long to a pointer-sized argument,
					// matching the native integer width.
					Messaging.void_objc_msgSend_IntPtr(Handle, Selector.GetHandle("setEditorHorizontalAlignment:"), (IntPtr)(long)value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, Selector.GetHandle("setEditorHorizontalAlignment:"), (IntPtr)(long)value);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("editorWidth")]
		public virtual DevExpress.iOS.DataForm.StarSizeInfo EditorWidth {
			get {
				StarSizeInfo ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<StarSizeInfo>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("editorWidth")));
				} else {
					ret = Runtime.GetNSObject<StarSizeInfo>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("editorWidth")));
				}
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setEditorWidth:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setEditorWidth:"), value.Handle);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("errorColor", ArgumentSemantic.Assign)]
		public virtual UIColor ErrorColor {
			get {
				UIColor ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("errorColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("errorColor")));
				}
				this.MarkDirty();
				var __ret = ret;
				__mt_ErrorColor_var = __ret;
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setErrorColor:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setErrorColor:"), value.Handle);
				}
				this.MarkDirty();
				__mt_ErrorColor_var = value;
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("helperColor", ArgumentSemantic.Assign)]
		public virtual UIColor HelperColor {
			get {
				UIColor ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("helperColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("helperColor")));
				}
				this.MarkDirty();
				var __ret = ret;
				__mt_HelperColor_var = __ret;
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setHelperColor:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setHelperColor:"), value.Handle);
				}
				this.MarkDirty();
				__mt_HelperColor_var = value;
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("helperText", ArgumentSemantic.Assign)]
		public virtual string HelperText {
			get {
				if(IsDirectBinding) {
					// Strings cross as native string objects. The getter builds a new managed
					// string from the returned handle on each read.
					return CFString.FromHandle(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("helperText")));
				} else {
					return CFString.FromHandle(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("helperText")));
				}
			}
			set {
				// Null is rejected before any native string is created, so nothing needs releasing
				// on that path.
				if(value == null)
					throw new ArgumentNullException("value");
				var value_arg = IntPtr.Zero;
				// A temporary native copy of the text is created, sent through whichever branch
				// applies, and then released by this method. No managed field is stored for
				// strings.
				value_arg = CFString.CreateNative(value);
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setHelperText:"), value_arg);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setHelperText:"), value_arg);
				}
				CFString.ReleaseNative(value_arg);
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("hideLabel")]
		public virtual bool HideLabel {
			get {
				bool ret;
				if(IsDirectBinding) {
					// Booleans cross as a byte. Any nonzero native value reads as true.
					ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("hideLabel")) != 0;
				} else {
					ret = Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("hideLabel")) != 0;
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					// The setter always sends exactly 1 or 0.
					Messaging.void_objc_msgSend_bool(Handle, Selector.GetHandle("setHideLabel:"), value ? (byte)1 : (byte)0);
				} else {
					Messaging.void_objc_msgSendSuper_bool(SuperHandle, Selector.GetHandle("setHideLabel:"), value ? (byte)1 : (byte)0);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("isReadOnly")]
		public virtual bool IsReadOnly {
			get {
				bool ret;
				if(IsDirectBinding) {
					ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("isReadOnly")) != 0;
				} else {
					ret = Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("isReadOnly")) != 0;
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_bool(Handle, Selector.GetHandle("setIsReadOnly:"), value ? (byte)1 : (byte)0);
				} else {
					Messaging.void_objc_msgSendSuper_bool(SuperHandle, Selector.GetHandle("setIsReadOnly:"), value ? (byte)1 : (byte)0);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("isVisible")]
		public virtual bool IsVisible {
			get {
				bool ret;
				if(IsDirectBinding) {
					ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("isVisible")) != 0;
				} else {
					ret = Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("isVisible")) != 0;
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_bool(Handle, Selector.GetHandle("setIsVisible:"), value ? (byte)1 : (byte)0);
				} else {
					Messaging.void_objc_msgSendSuper_bool(SuperHandle, Selector.GetHandle("setIsVisible:"), value ? (byte)1 : (byte)0);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelColor", ArgumentSemantic.Assign)]
		public virtual UIColor LabelColor {
			get {
				UIColor ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("labelColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelColor")));
				}
				this.MarkDirty();
				var __ret = ret;
				__mt_LabelColor_var = __ret;
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setLabelColor:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setLabelColor:"), value.Handle);
				}
				this.MarkDirty();
				__mt_LabelColor_var = value;
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelFont", ArgumentSemantic.Assign)]
		public virtual UIFont LabelFont {
			get {
				UIFont ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("labelFont")));
				} else {
					ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelFont")));
				}
				this.MarkDirty();
				var __ret = ret;
				__mt_LabelFont_var = __ret;
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setLabelFont:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setLabelFont:"), value.Handle);
				}
				this.MarkDirty();
				__mt_LabelFont_var = value;
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelHorizontalAlignment")]
		public virtual DevExpress.iOS.DataForm.HorizontalAlignment LabelHorizontalAlignment {
			get {
				HorizontalAlignment ret;
				if(IsDirectBinding) {
					ret = (HorizontalAlignment)(long)Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("labelHorizontalAlignment"));
				} else {
					ret = (HorizontalAlignment)(long)Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelHorizontalAlignment"));
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr(Handle, Selector.GetHandle("setLabelHorizontalAlignment:"), (IntPtr)(long)value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, Selector.GetHandle("setLabelHorizontalAlignment:"), (IntPtr)(long)value);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelIcon", ArgumentSemantic.Copy)]
		public virtual UIImage LabelIcon {
			get {
				UIImage ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<UIImage>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("labelIcon")));
				} else {
					ret = Runtime.GetNSObject<UIImage>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelIcon")));
				}
				return ret;
			}
			// This is the only object setter here that accepts null. GetHandle turns a null image
			// into a zero handle, which the native setter receives as nil.
			[param: NullAllowed]
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setLabelIcon:"), value.GetHandle());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setLabelIcon:"), value.GetHandle());
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelPosition", ArgumentSemantic.Assign)]
		public virtual EditorLabelPostion LabelPosition {
			get {
				EditorLabelPostion ret;
				if(IsDirectBinding) {
					ret = (EditorLabelPostion)(long)Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("labelPosition"));
				} else {
					ret = (EditorLabelPostion)(long)Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelPosition"));
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr(Handle, Selector.GetHandle("setLabelPosition:"), (IntPtr)(long)value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, Selector.GetHandle("setLabelPosition:"), (IntPtr)(long)value);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelText", ArgumentSemantic.Assign)]
		public virtual string LabelText {
			get {
				if(IsDirectBinding) {
					return CFString.FromHandle(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("labelText")));
				} else {
					return CFString.FromHandle(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelText")));
				}
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				var value_arg = IntPtr.Zero;
				value_arg = CFString.CreateNative(value);
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setLabelText:"), value_arg);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setLabelText:"), value_arg);
				}
				CFString.ReleaseNative(value_arg);
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelToEditorSpacing")]
		public virtual NFloat LabelToEditorSpacing {
			get {
				if(IsDirectBinding) {
					return Messaging.nfloat_objc_msgSend(Handle, Selector.GetHandle("labelToEditorSpacing"));
				} else {
					return Messaging.nfloat_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelToEditorSpacing"));
				}
			}
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_nfloat(Handle, Selector.GetHandle("setLabelToEditorSpacing:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_nfloat(SuperHandle, Selector.GetHandle("setLabelToEditorSpacing:"), value);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("labelWidth")]
		public virtual DevExpress.iOS.DataForm.StarSizeInfo LabelWidth {
			get {
				StarSizeInfo ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject<StarSizeInfo>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("labelWidth")));
				} else {
					ret = Runtime.GetNSObject<StarSizeInfo>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("labelWidth")));
				}
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setLabelWidth:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setLabelWidth:"), value.Handle);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("padding")]
		public virtual UIEdgeInsets Padding {
			get {
				UIEdgeInsets ret;
				if(IsDirectBinding) {
					if(Runtime.IsARM64CallingConvention)
						ret = Messaging.UIEdgeInsets_objc_msgSend(Handle, Selector.GetHandle("padding"));
					else if(IntPtr.Size == 8)
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, Selector.GetHandle("padding"));
					else if(Runtime.Arch == Arch.DEVICE)
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, Selector.GetHandle("padding"));
					else
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, Selector.GetHandle("padding"));
				} else {
					// The superclass path makes the same architecture checks in the same order,
					// using the Super variants of each entry point.
					if(Runtime.IsARM64CallingConvention)
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper(SuperHandle, Selector.GetHandle("padding"));
					else if(IntPtr.Size == 8)
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, Selector.GetHandle("padding"));
					else if(Runtime.Arch == Arch.DEVICE)
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, Selector.GetHandle("padding"));
					else
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, Selector.GetHandle("padding"));
				}
				return ret;
			}
			set {
				// Struct arguments need no special entry point, so the setter sends the insets the
				// same way on every architecture.
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_UIEdgeInsets(Handle, Selector.GetHandle("setPadding:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_UIEdgeInsets(SuperHandle, Selector.GetHandle("setPadding:"), value);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("reserveBottomSpace")]
		public virtual bool ReserveBottomSpace {
			get {
				bool ret;
				if(IsDirectBinding) {
					ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("reserveBottomSpace")) != 0;
				} else {
					ret = Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("reserveBottomSpace")) != 0;
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_bool(Handle, Selector.GetHandle("setReserveBottomSpace:"), value ? (byte)1 : (byte)0);
				} else {
					Messaging.void_objc_msgSendSuper_bool(SuperHandle, Selector.GetHandle("setReserveBottomSpace:"), value ? (byte)1 : (byte)0);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("type")]
		public virtual DevExpress.iOS.DataForm.EditorType Type {
			get {
				EditorType ret;
				if(IsDirectBinding) {
					ret = (EditorType)(long)Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("type"));
				} else {
					ret = (EditorType)(long)Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("type"));
				}
				return ret;
			}
			set {
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr(Handle, Selector.GetHandle("setType:"), (IntPtr)(long)value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, Selector.GetHandle("setType:"), (IntPtr)(long)value);
				}
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("typeSpecificEditorSettings", ArgumentSemantic.Assign)]
		public virtual NSObject TypeSpecificEditorSettings {
			get {
				NSObject ret;
				if(IsDirectBinding) {
					ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("typeSpecificEditorSettings")));
				} else {
					ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("typeSpecificEditorSettings")));
				}
				this.MarkDirty();
				var __ret = ret;
				__mt_TypeSpecificEditorSettings_var = __ret;
				return ret;
			}
			set {
				if(value == null)
					throw new ArgumentNullException("value");
				if(IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setTypeSpecificEditorSettings:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setTypeSpecificEditorSettings:"), value.Handle);
				}
				this.MarkDirty();
				__mt_TypeSpecificEditorSettings_var = value;
			}
		}
		/// <summary>
		/// These fields hold managed references to the last value read or written through each
		/// Assign object property. They are only assigned in this class, and holding them keeps
		/// those wrapper objects reachable from this instance.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		private object __mt_BottomTextFont_var;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		private object __mt_ErrorColor_var;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		private object __mt_HelperColor_var;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		private object __mt_LabelColor_var;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		private object __mt_LabelFont_var;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		private object __mt_TypeSpecificEditorSettings_var;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if(this.Handle == IntPtr.Zero) {
				__mt_BottomTextFont_var = default(UIFont);
				__mt_ErrorColor_var = default(UIColor);
				__mt_HelperColor_var = default(UIColor);
				__mt_LabelColor_var = default(UIColor);
				__mt_LabelFont_var = default(UIFont);
				__mt_TypeSpecificEditorSettings_var = default(NSObject);
			}
		}
	}
}
