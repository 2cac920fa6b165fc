using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using UIKit;
using CoreGraphics;
using CoreAnimation;
using ApiDefinition;

namespace DevExpress.iOS.Editors {
	// @interface DXChip : UIControl
	[Register("DXChip", true)]
	public class DXChip : UIControl {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object? __mt_WeakDelegate_var;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXChip () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle (@"init")), @"init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"init")), @"init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		public DXChip (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle (@"initWithCoder:"), coder.Handle), @"initWithCoder:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle (@"initWithCoder:"), coder.Handle), @"initWithCoder:");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXChip (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXChip (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsCheckedIconVisible {
			[Export ("isCheckedIconVisible")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"isCheckedIconVisible")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"isCheckedIconVisible")) != 0;
				}
			}
			[Export ("setIsCheckedIconVisible:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setIsCheckedIconVisible:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setIsCheckedIconVisible:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsClearIconVisible {
			[Export ("isClearIconVisible")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"isClearIconVisible")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"isClearIconVisible")) != 0;
				}
			}
			[Export ("setIsClearIconVisible:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setIsClearIconVisible:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setIsClearIconVisible:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsIconVisible {
			[Export ("isIconVisible")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"isIconVisible")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"isIconVisible")) != 0;
				}
			}
			[Export ("setIsIconVisible:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setIsIconVisible:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setIsIconVisible:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsSelected {
			[Export ("isSelected")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"isSelected")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"isSelected")) != 0;
				}
			}
			[Export ("setIsSelected:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setIsSelected:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setIsSelected:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowAnimation {
			[Export ("allowAnimation")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"allowAnimation")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"allowAnimation")) != 0;
				}
			}

			[Export ("setAllowAnimation:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setAllowAnimation:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setAllowAnimation:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowFrameAnimation {
			[Export ("allowFrameAnimation")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"allowFrameAnimation")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"allowFrameAnimation")) != 0;
				}
			}

			[Export ("setAllowFrameAnimation:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setAllowFrameAnimation:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setAllowFrameAnimation:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowRippleEffect {
			[Export ("allowRippleEffect")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"allowRippleEffect")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"allowRippleEffect")) != 0;
				}
			}

			[Export ("setAllowRippleEffect:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setAllowRippleEffect:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setAllowRippleEffect:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowRoundedIcon {
			[Export ("allowRoundedIcon")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"allowRoundedIcon")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"allowRoundedIcon")) != 0;
				}
			}

			[Export ("setAllowRoundedIcon:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setAllowRoundedIcon:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setAllowRoundedIcon:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXBorderRadius BorderRadius {
			[Export ("borderRadius")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXBorderRadius> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"borderRadius")))!;
				} else {
					return Runtime.GetNSObject<DXBorderRadius> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"borderRadius")))!;
				}
			}

			[Export ("setBorderRadius:")]
			set {
				var _value = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setBorderRadius:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setBorderRadius:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXIconSettings CheckedIcon {
			[Export ("checkedIcon")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"checkedIcon")))!;
				} else {
					return Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"checkedIcon")))!;
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIImage CheckedIconImage {
			[Export ("checkedIconImage")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<UIImage> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"checkedIconImage")))!;
				} else {
					return Runtime.GetNSObject<UIImage> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"checkedIconImage")))!;
				}
			}

			[Export ("setCheckedIconImage:")]
			set {
				var _value = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setCheckedIconImage:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setCheckedIconImage:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXIconSettings ClearIcon {
			[Export ("clearIcon")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"clearIcon")))!;
				} else {
					return Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"clearIcon")))!;
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIImage ClearIconImage {
			[Export ("clearIconImage")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<UIImage> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"clearIconImage")))!;
				} else {
					return Runtime.GetNSObject<UIImage> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"clearIconImage")))!;
				}
			}

			[Export ("setClearIconImage:")]
			set {
				var _value = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setClearIconImage:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setClearIconImage:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NFloat ClearIconIndent {
			[Export ("clearIconIndent")]
			get {
				if (IsDirectBinding) {
					return Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle (@"clearIconIndent"));
				} else {
					return Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"clearIconIndent"));
				}
			}

			[Export ("setClearIconIndent:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle (@"setClearIconIndent:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle (@"setClearIconIndent:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXHorizontalAlignment ContentHorizontalAlignment {
			[Export ("contentHorizontalAlignment")]
			get {
				if (IsDirectBinding) {
					return (DXHorizontalAlignment) (long) Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle (@"contentHorizontalAlignment"));
				} else {
					return (DXHorizontalAlignment) (long) Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"contentHorizontalAlignment"));
				}
			}

			[Export ("setContentHorizontalAlignment:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle (@"setContentHorizontalAlignment:"), (nint) (long) value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle (@"setContentHorizontalAlignment:"), (nint) (long) value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIEdgeInsets ContentPadding {
			[Export ("contentPadding")]
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return Messaging.UIEdgeInsets_objc_msgSend (this.Handle, Selector.GetHandle (@"contentPadding"));
					else if (IntPtr.Size == 8)
						return Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, Selector.GetHandle (@"contentPadding"));
					else if (Runtime.Arch == Arch.DEVICE)
						return Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, Selector.GetHandle (@"contentPadding"));
					else
						return Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, Selector.GetHandle (@"contentPadding"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return Messaging.UIEdgeInsets_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"contentPadding"));
					else if (IntPtr.Size == 8)
						return Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle (@"contentPadding"));
					else if (Runtime.Arch == Arch.DEVICE)
						return Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle (@"contentPadding"));
					else
						return Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle (@"contentPadding"));
				}
			}

			[Export ("setContentPadding:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UIEdgeInsets (this.Handle, Selector.GetHandle (@"setContentPadding:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_UIEdgeInsets (this.SuperHandle, Selector.GetHandle (@"setContentPadding:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXVerticalAlignment ContentVerticalAlignment {
			[Export ("contentVerticalAlignment")]
			get {
				if (IsDirectBinding) {
					return (DXVerticalAlignment) (long) Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle (@"contentVerticalAlignment"));
				} else {
					return (DXVerticalAlignment) (long) Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"contentVerticalAlignment"));
				}
			}

			[Export ("setContentVerticalAlignment:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle (@"setContentVerticalAlignment:"), (nint) (long) value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle (@"setContentVerticalAlignment:"), (nint) (long) value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView ContentView {
			[Export ("contentView")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"contentView")))!;
				} else {
					return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"contentView")))!;
				}
			}

			[Export ("setContentView:")]
			set {
				var _value = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setContentView:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setContentView:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXChipDelegate? Delegate {
			get { return WeakDelegate as DXChipDelegate; }
			set {
				var v = value as NSObject;
				if (value is not null && v is null)
					throw new ArgumentException (string.Format ("The object passed of type {0} does not derive from NSObject", value.GetType ()));
				WeakDelegate = v;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXIconSettings Icon {
			[Export ("icon")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"icon")))!;
				} else {
					return Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"icon")))!;
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIImage IconImage {
			[Export ("iconImage")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<UIImage> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"iconImage")))!;
				} else {
					return Runtime.GetNSObject<UIImage> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"iconImage")))!;
				}
			}

			[Export ("setIconImage:")]
			set {
				var _value = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setIconImage:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setIconImage:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NFloat IconIndent {
			[Export ("iconIndent")]
			get {
				if (IsDirectBinding) {
					return Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle (@"iconIndent"));
				} else {
					return Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"iconIndent"));
				}
			}

			[Export ("setIconIndent:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle (@"setIconIndent:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle (@"setIconIndent:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGSize IconSize {
			[Export ("iconSize")]
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle (@"iconSize"));
					else if (IntPtr.Size == 8)
						return Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle (@"iconSize"));
					else if (Runtime.Arch == Arch.DEVICE)
						return Messaging.CGSize_objc_msgSend_stret (this.Handle, Selector.GetHandle (@"iconSize"));
					else
						return Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle (@"iconSize"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"iconSize"));
					else if (IntPtr.Size == 8)
						return Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"iconSize"));
					else if (Runtime.Arch == Arch.DEVICE)
						return Messaging.CGSize_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle (@"iconSize"));
					else
						return Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"iconSize"));
				}
			}

			[Export ("setIconSize:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_CGSize (this.Handle, Selector.GetHandle (@"setIconSize:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_CGSize (this.SuperHandle, Selector.GetHandle (@"setIconSize:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance NormalAppearance {
			[Export ("normalAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"normalAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"normalAppearance")))!;
				}
			}

			[Export ("setNormalAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setNormalAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setNormalAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance NormalDisabledAppearance {
			[Export ("disabledAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"disabledAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"disabledAppearance")))!;
				}
			}

			[Export ("setDisabledAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setDisabledAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setDisabledAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance NormalFocusedAppearance {
			[Export ("focusedAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"focusedAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"focusedAppearance")))!;
				}
			}

			[Export ("setFocusedAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setFocusedAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setFocusedAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance NormalPressedAppearance {
			[Export ("pressedAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"pressedAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"pressedAppearance")))!;
				}
			}

			[Export ("setPressedAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setPressedAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setPressedAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString? Text {
			[Export ("text")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"text")));
				} else {
					return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"text")));
				}
			}

			[Export ("setText:")]
			set {
				var _value = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setText:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setText:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool TextAllowWrapping {
			[Export ("textAllowWrapping")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle (@"textAllowWrapping")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"textAllowWrapping")) != 0;
				}
			}

			[Export ("setTextAllowWrapping:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle (@"setTextAllowWrapping:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle (@"setTextAllowWrapping:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance SelectedAppearance {
			[Export ("selectedAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"selectedAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"selectedAppearance")))!;
				}
			}

			[Export ("setSelectedAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setSelectedAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setSelectedAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance SelectedDisabledAppearance {
			[Export ("selectedDisabledAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"selectedDisabledAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"selectedDisabledAppearance")))!;
				}
			}

			[Export ("setSelectedDisabledAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setSelectedDisabledAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setSelectedDisabledAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance SelectedFocusedAppearance {
			[Export ("selectedFocusedAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"selectedFocusedAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"selectedFocusedAppearance")))!;
				}
			}

			[Export ("setSelectedFocusedAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setSelectedFocusedAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setSelectedFocusedAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXButtonAppearance SelectedPressedAppearance {
			[Export ("selectedPressedAppearance")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"selectedPressedAppearance")))!;
				} else {
					return Runtime.GetNSObject<DXButtonAppearance> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"selectedPressedAppearance")))!;
				}
			}

			[Export ("setSelectedPressedAppearance:")]
			set {
				var _value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setSelectedPressedAppearance:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setSelectedPressedAppearance:"), _value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject? WeakDelegate {
			[Export ("delegate", ArgumentSemantic.Weak)]
			get {
				NSObject? __retval;
				if (IsDirectBinding) {
					__retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle (@"delegate")));
				} else {
					__retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"delegate")));
				}
				MarkDirty ();
				__mt_WeakDelegate_var = __retval;
				return __retval;
			}

			[Export ("setDelegate:", ArgumentSemantic.Weak)]
			set {
				var _value = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle (@"setDelegate:"), _value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle (@"setDelegate:"), _value);
				}
				MarkDirty ();
				__mt_WeakDelegate_var = value;
			}
		}

		// -(void)requestLayout;
		[Export ("requestLayout")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void RequestLayout ()
		{
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle (@"requestLayout"));
			} else {
				Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (@"requestLayout"));
			}
		}

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXChip");

		public static new DXChipAppearance Appearance {
			get { return new DXChipAppearance (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance"))); }
		}

		public static new DXChipAppearance GetAppearance<T> () where T : DXChip
		{
			return new DXChipAppearance (Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));
		}

		public static new DXChipAppearance AppearanceWhenContainedIn (params Type[] containers)
		{
			return new DXChipAppearance (UIAppearance.GetAppearance (class_ptr, containers));
		}

		public static new DXChipAppearance GetAppearance (UITraitCollection traits)
		{
			return new DXChipAppearance (UIAppearance.GetAppearance (class_ptr, traits));
		}

		public static new DXChipAppearance GetAppearance (UITraitCollection traits, params Type[] containers)
		{
			return new DXChipAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		public static new DXChipAppearance GetAppearance<T> (UITraitCollection traits) where T : DXChip
		{
			return new DXChipAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits));
		}

		public static new DXChipAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T : DXChip
		{
			return new DXChipAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits, containers));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			if (this.Handle == IntPtr.Zero) {
				__mt_WeakDelegate_var = null;
			}
		}

		public class DXChipAppearance : UIControl.UIControlAppearance {
			protected internal DXChipAppearance (IntPtr handle) : base (handle) { }
		}
	}
}
