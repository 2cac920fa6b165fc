/*
 * Wraps a native editor item. Each method and property forwards its call as an Objective-C message
 * to the native object, either directly or through the native superclass when the runtime type is
 * a subclass from another assembly. The members cover configuration, focus changes, reading,
 * posting and updating the value, and three validation steps, plus the read-only, active and
 * lost-focus flags and the editor view. The only managed state is a cached reference to the editor
 * view, which is filled when Editor is read and cleared on disposal.
 */
using System;
using System.ComponentModel;
using System.Runtime.Versioning;

using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
	/// <summary>
	///    
	///      <para>The editor item implementation in a Xamarin application.</para>
	///    
	/// </summary>
	[Register("DXDataFormXamarinEditorItemBase", true)]
	public class DXDataFormXamarinEditorItemBase : NSObject, IDXDataFormEditorItem {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXDataFormXamarinEditorItemBase");
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXDataFormXamarinEditorItemBase () : base (NSObjectFlag.Empty)
		{
			// The subclass test is made once here and stored; every later call branches on it to
			// send either to Handle or to SuperHandle.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DXDataFormXamarinEditorItemBase (NSObjectFlag t) : base (t)
		{
			// Leaves native initialization to the caller and only records whether this object is
			// directly bound.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DXDataFormXamarinEditorItemBase (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("configure")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Configure ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("configure"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("configure"));
			}
		}

		[Export ("focusChanged:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void FocusChanged (bool isFocused)
		{
			if (IsDirectBinding) {
				// Booleans cross as a single byte: true is sent as 1 and false as 0.
				global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("focusChanged:"), isFocused ? (byte) 1 : (byte) 0);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("focusChanged:"), isFocused ? (byte) 1 : (byte) 0);
			}
		}

		[Export ("getValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject GetValue ()
		{
			if (IsDirectBinding) {
				// Runtime.GetNSObject returns the existing managed wrapper for the native value or
				// creates one. The null-forgiving operator only silences the compiler, so a nil
				// reply still comes back as null.
				return Runtime.GetNSObject (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getValue")))!;
			} else {
				return Runtime.GetNSObject (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("getValue")))!;
			}
		}

		[Export ("postValidate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormValidationError PostValidate ()
		{
			if (IsDirectBinding) {
				// Unlike GetValue, the result is not marked non-null, so a nil reply comes back as
				// a null DataFormValidationError. The same holds for Validate and PostValidate.
				return Runtime.GetNSObject<DataFormValidationError> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("postValidate")));
			} else {
				return Runtime.GetNSObject<DataFormValidationError> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("postValidate")));
			}
		}

		[Export ("postValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void PostValue ()
		{
			if (IsDirectBinding) {
				// Sends postValue with no arguments and returns nothing; any result of the posting
				// is visible only on the native side.
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("postValue"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("postValue"));
			}
		}

		[Export ("preValidate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormValidationError PreValidate ()
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<DataFormValidationError> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("preValidate")));
			} else {
				return Runtime.GetNSObject<DataFormValidationError> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("preValidate")));
			}
		}

		[Export ("updateValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateValue ()
		{
			if (IsDirectBinding) {
				// Sends updateValue; like PostValue it returns nothing to managed code.
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("updateValue"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("updateValue"));
			}
		}

		[Export ("validate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormValidationError Validate ()
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<DataFormValidationError> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("validate")));
			} else {
				return Runtime.GetNSObject<DataFormValidationError> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("validate")));
			}
		}

		[Export ("valueChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ValueChanged ()
		{
			if (IsDirectBinding) {
				// Sends valueChanged with no arguments; the direct-or-super choice is the same as
				// for every other member.
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("valueChanged"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("valueChanged"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView Editor {
			// The native property is weak, so the native object does not keep the view alive; the
			// getter makes up for this on the managed side.
			[Export ("editor", ArgumentSemantic.Weak)]
			get {
				UIView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIView> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("editor")))!;
				} else {
					ret = Runtime.GetNSObject<UIView> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("editor")))!;
				}
				// MarkDirty flags this object to the runtime. Storing the wrapper in the field
				// then keeps a managed reference to the view for as long as this object lives,
				// even though the native side holds it only weakly.
				MarkDirty();
				__mt_Editor_var = ret;
				return ret;
			}
		}

		/// <summary>
		/// Set by each read of Editor and cleared in Dispose; nothing else uses it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object? __mt_Editor_var;
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsActive {
			[Export ("isActive")]
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isActive"));
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isActive"));
				}
				// The native reply is a byte, and any value other than 0 counts as true.
				return ret != 0;
			}
			[Export ("setIsActive:")]
			set {
				// No managed state is kept; the value is sent to native code on each set and read
				// back from it on each get.
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsActive:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setIsActive:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsReadOnly {
			[Export ("isReadOnly")]
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isReadOnly"));
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isReadOnly"));
				}
				return ret != 0;
			}
			[Export ("setIsReadOnly:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsReadOnly:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setIsReadOnly:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ResolveLostFocusInside {
			// Read-only here: there is a getter and no setter.
			[Export ("resolveLostFocusInside")]
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("resolveLostFocusInside"));
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resolveLostFocusInside"));
				}
				return ret != 0;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			// The base class releases the native object first. The cached view is cleared only
			// when that leaves Handle at zero, so the field stops holding the view once this
			// object no longer wraps a native instance.
			base.Dispose (disposing);
			if (Handle == IntPtr.Zero) {
				__mt_Editor_var = null;
			}
		}

	}
}
