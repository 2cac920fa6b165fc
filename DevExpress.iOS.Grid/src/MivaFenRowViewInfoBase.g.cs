// The classes the binding generator makes from the definitions of MivaFenRowViewInfoBase in MivaFenRowViewInfoBase.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using DevExpress.iOS.EditorsInternal;

namespace DevExpress.iOS.Grid {
	[Register ("MivaFenRowViewInfoBase", true)]
	public partial class MivaFenRowViewInfoBase : MivaFenViewInfoBase {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenRowViewInfoBase");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenRowViewInfoBase () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenRowViewInfoBase (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenRowViewInfoBase (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor BorderColor {
			[Export ("borderColor")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("borderColor"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("borderColor"));
				}
				return Runtime.GetNSObject<UIColor> (ret);
			}
			[Export ("setBorderColor:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setBorderColor:"), value.GetNonNullHandle (nameof (value)));
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setBorderColor:"), value.GetNonNullHandle (nameof (value)));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor BottomBorderColor {
			[Export ("bottomBorderColor")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("bottomBorderColor"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("bottomBorderColor"));
				}
				return Runtime.GetNSObject<UIColor> (ret);
			}
			[Export ("setBottomBorderColor:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setBottomBorderColor:"), value.GetNonNullHandle (nameof (value)));
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setBottomBorderColor:"), value.GetNonNullHandle (nameof (value)));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool BottomColumn {
			[Export ("bottomColumn")]
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("bottomColumn"));
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("bottomColumn"));
				}
				return ret != 0;
			}
			[Export ("setBottomColumn:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setBottomColumn:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setBottomColumn:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual float BottomLineThickness {
			[Export ("bottomLineThickness")]
			get {
				float ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.float_objc_msgSend (this.Handle, Selector.GetHandle ("bottomLineThickness"));
				} else {
					ret = global::ApiDefinition.Messaging.float_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("bottomLineThickness"));
				}
				return ret;
			}
			[Export ("setBottomLineThickness:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_float (this.Handle, Selector.GetHandle ("setBottomLineThickness:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_float (this.SuperHandle, Selector.GetHandle ("setBottomLineThickness:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIEdgeInsets EdgeInsets {
			[Export ("edgeInsets")]
			get {
				UIEdgeInsets ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend (this.Handle, Selector.GetHandle ("edgeInsets"));
					else
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, Selector.GetHandle ("edgeInsets"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("edgeInsets"));
					else
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("edgeInsets"));
				}
				return ret;
			}
			[Export ("setEdgeInsets:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_UIEdgeInsets (this.Handle, Selector.GetHandle ("setEdgeInsets:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_UIEdgeInsets (this.SuperHandle, Selector.GetHandle ("setEdgeInsets:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual float TopLineThickness {
			[Export ("topLineThickness")]
			get {
				float ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.float_objc_msgSend (this.Handle, Selector.GetHandle ("topLineThickness"));
				} else {
					ret = global::ApiDefinition.Messaging.float_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("topLineThickness"));
				}
				return ret;
			}
			[Export ("setTopLineThickness:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_float (this.Handle, Selector.GetHandle ("setTopLineThickness:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_float (this.SuperHandle, Selector.GetHandle ("setTopLineThickness:"), value);
				}
			}
		}

	}
}
