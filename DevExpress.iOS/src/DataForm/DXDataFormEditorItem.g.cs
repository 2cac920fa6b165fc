// The classes the binding generator makes from the definitions of DXDataFormEditorItem in DXDataFormEditorItem.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using CoreAnimation;
using MapKit;
using CoreLocation;

namespace DevExpress.iOS.DataForm {
	[Protocol (Name = "DXDataFormEditorItem", WrapperType = typeof (DXDataFormEditorItemWrapper))]
	public partial interface IDXDataFormEditorItem : INativeObject, IDisposable {
		[Export ("editor")]
		UIView Editor { get; }

		[Export ("resolveLostFocusInside")]
		bool ResolveLostFocusInside { get; }

		[Export ("configure")]
		void Configure ();

		[Export ("getValue")]
		NSObject GetValue ();

		[Export ("isActive")]
		bool IsActive { get; set; }

		[Export ("isReadOnly")]
		bool IsReadOnly { get; set; }

		[Export ("postValidate")]
		DataFormValidationError PostValidate ();

		[Export ("postValue")]
		void PostValue ();

		[Export ("preValidate")]
		DataFormValidationError PreValidate ();

		[Export ("updateValue")]
		void UpdateValue ();

		[Export ("validate")]
		DataFormValidationError Validate ();

	}

	internal sealed class DXDataFormEditorItemWrapper : BaseWrapper, IDXDataFormEditorItem {
		[Preserve (Conditional = true)]
		public DXDataFormEditorItemWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView Editor {
			[Export ("editor")]
			get {
				NativeHandle ret;
				ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("editor"));
				return Runtime.GetNSObject<UIView> (ret);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool ResolveLostFocusInside {
			[Export ("resolveLostFocusInside")]
			get {
				byte ret;
				ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("resolveLostFocusInside"));
				return ret != 0;
			}
		}

		[Export ("configure")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Configure ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("configure"));
		}

		[Export ("getValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSObject GetValue ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getValue"));
			return Runtime.GetNSObject<NSObject> (ret);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsActive {
			[Export ("isActive")]
			get {
				byte ret;
				ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isActive"));
				return ret != 0;
			}
			[Export ("setIsActive:")]
			set {
				global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsActive:"), value ? (byte) 1 : (byte) 0);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsReadOnly {
			[Export ("isReadOnly")]
			get {
				byte ret;
				ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isReadOnly"));
				return ret != 0;
			}
			[Export ("setIsReadOnly:")]
			set {
				global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsReadOnly:"), value ? (byte) 1 : (byte) 0);
			}
		}

		[Export ("postValidate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DataFormValidationError PostValidate ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("postValidate"));
			return Runtime.GetNSObject<DataFormValidationError> (ret);
		}

		[Export ("postValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void PostValue ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("postValue"));
		}

		[Export ("preValidate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DataFormValidationError PreValidate ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("preValidate"));
			return Runtime.GetNSObject<DataFormValidationError> (ret);
		}

		[Export ("updateValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateValue ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("updateValue"));
		}

		[Export ("validate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DataFormValidationError Validate ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("validate"));
			return Runtime.GetNSObject<DataFormValidationError> (ret);
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_DataForm_DXDataFormEditorItem", false)]
	[Model]
	public abstract partial class DXDataFormEditorItem : NSObject, IDXDataFormEditorItem {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXDataFormEditorItem () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXDataFormEditorItem (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXDataFormEditorItem (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView Editor {
			[Export ("editor")]
			get {
				throw new You_Should_Not_Call_base_In_This_Method ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ResolveLostFocusInside {
			[Export ("resolveLostFocusInside")]
			get {
				throw new You_Should_Not_Call_base_In_This_Method ();
			}
		}

		[Export ("configure")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Configure ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject GetValue ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsActive {
			[Export ("isActive")]
			get {
				throw new You_Should_Not_Call_base_In_This_Method ();
			}
			[Export ("setIsActive:")]
			set {
				throw new You_Should_Not_Call_base_In_This_Method ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsReadOnly {
			[Export ("isReadOnly")]
			get {
				throw new You_Should_Not_Call_base_In_This_Method ();
			}
			[Export ("setIsReadOnly:")]
			set {
				throw new You_Should_Not_Call_base_In_This_Method ();
			}
		}

		[Export ("postValidate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormValidationError PostValidate ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("postValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void PostValue ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("preValidate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormValidationError PreValidate ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateValue ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("validate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormValidationError Validate ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
