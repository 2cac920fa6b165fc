// The classes the binding generator makes from the definitions of MivaFenRowSwipeButtonViewProvider in MivaFenRowSwipeButtonViewProvider.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using DevExpress.iOS.Editors;
using DevExpress.iOS.EditorsInternal;
using DevExpress.iOS.Utils;

namespace DevExpress.iOS.Grid {
	[Register ("MivaFenRowSwipeButtonViewProvider", true)]
	public partial class MivaFenRowSwipeButtonViewProvider : NSObject, IDXGridReusableViewProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenRowSwipeButtonViewProvider");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenRowSwipeButtonViewProvider () : base (NSObjectFlag.Empty)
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
		protected MivaFenRowSwipeButtonViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenRowSwipeButtonViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithViewInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public MivaFenRowSwipeButtonViewProvider (MivaFenSwipeButtonViewInfo viewInfo) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("initWithViewInfo:"), viewInfo.GetNonNullHandle (nameof (viewInfo))), "initWithViewInfo:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithViewInfo:"), viewInfo.GetNonNullHandle (nameof (viewInfo))), "initWithViewInfo:");
			}
		}

		[Export ("requestViewByIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView RequestViewByIndex (int visibleIndex)
		{
			NativeHandle ret;
			if (IsDirectBinding) {
				ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("requestViewByIndex:"), visibleIndex);
			} else {
				ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("requestViewByIndex:"), visibleIndex);
			}
			return Runtime.GetNSObject<UIView> (ret);
		}

		[Export ("storeAsFree:isForce:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void StoreAsFree (UIView view, bool force)
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("storeAsFree:isForce:"), view.GetNonNullHandle (nameof (view)), force ? (byte) 1 : (byte) 0);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("storeAsFree:isForce:"), view.GetNonNullHandle (nameof (view)), force ? (byte) 1 : (byte) 0);
			}
		}

		[Export ("updateAppearanceOnUpdateView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool UpdateAppearanceOnUpdateView ()
		{
			byte ret;
			if (IsDirectBinding) {
				ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("updateAppearanceOnUpdateView"));
			} else {
				ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("updateAppearanceOnUpdateView"));
			}
			return ret != 0;
		}

		[Export ("updateView:withIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, int visibleIndex)
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("updateView:withIndex:"), view.GetNonNullHandle (nameof (view)), visibleIndex);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("updateView:withIndex:"), view.GetNonNullHandle (nameof (view)), visibleIndex);
			}
		}

		[Export ("updateView:isFocused:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, bool isFocused)
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("updateView:isFocused:"), view.GetHandle (), isFocused ? (byte) 1 : (byte) 0);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("updateView:isFocused:"), view.GetHandle (), isFocused ? (byte) 1 : (byte) 0);
			}
		}

		[Export ("updateViewInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateViewInfo (MivaFenViewInfoBase viewInfo)
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("updateViewInfo:"), viewInfo.GetNonNullHandle (nameof (viewInfo)));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("updateViewInfo:"), viewInfo.GetNonNullHandle (nameof (viewInfo)));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString Caption {
			[Export ("caption")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("caption"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("caption"));
				}
				return Runtime.GetNSObject<NSString> (ret);
			}
			[Export ("setCaption:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCaption:"), value.GetNonNullHandle (nameof (value)));
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCaption:"), value.GetNonNullHandle (nameof (value)));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIImage Image {
			[Export ("image")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("image"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("image"));
				}
				return Runtime.GetNSObject<UIImage> (ret);
			}
			[Export ("setImage:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setImage:"), value.GetNonNullHandle (nameof (value)));
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setImage:"), value.GetNonNullHandle (nameof (value)));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldContainerApplyEdgeInsets {
			[Export ("shouldContainerApplyEdgeInsets")]
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("shouldContainerApplyEdgeInsets"));
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("shouldContainerApplyEdgeInsets"));
				}
				return ret != 0;
			}
		}

	}
}
