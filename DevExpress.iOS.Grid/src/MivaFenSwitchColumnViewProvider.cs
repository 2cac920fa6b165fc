/*
 * Wraps a native Objective-C grid column view provider so managed code can create one, read and
 * set its checkbox colors, and forward cell view, editor and reuse requests to it. Every member
 * sends the matching selector to the native object: when IsDirectBinding is true it uses
 * objc_msgSend on Handle, otherwise objc_msgSendSuper on SuperHandle. Object arguments become
 * native handles, and most members throw ArgumentNullException for null. Delegates are wrapped in
 * block literals that live only for the length of the call. Returned handles are turned back into
 * managed wrappers with Runtime.GetNSObject. The only state besides the native object is the class
 * handle and the IsDirectBinding flag, which every constructor sets before any message is sent.
 */
#pragma warning disable CS0108
using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using UIKit;
using ApiDefinition;
using NSString = global::Foundation.NSString;

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// The second Register argument marks this type as a wrapper around an existing native class of
	/// the same name, not a new Objective-C class defined from managed code.
	/// </summary>
	[Register ("MivaFenSwitchColumnViewProvider", true)]
	public class MivaFenSwitchColumnViewProvider : NSObject, global::DevExpress.iOS.Grid.IDXGridEditViewProvider, global::DevExpress.iOS.Grid.IDXGridReusableViewProvider {
		/// <summary>
		/// The native class is looked up by name once, when the type is initialized. It is returned
		/// from ClassHandle so the runtime can identify this class and build SuperHandle for calls
		/// that target the native implementation.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenSwitchColumnViewProvider");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// base(NSObjectFlag.Empty) skips the default native initialization so this constructor can
		/// send init itself. InitializeHandle stores the returned native pointer and gets the
		/// selector name to use in its error reporting.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("init")]
		public MivaFenSwitchColumnViewProvider () : base (NSObjectFlag.Empty)
		{
			// The flag is true only when the object's runtime type is declared in the same
			// assembly as Messaging. A subclass from another assembly gets false, so each member
			// calls the native base implementation through SuperHandle and an exported managed
			// override is not dispatched back into itself.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass bypass native initialization here and perform its own. Only the binding
		/// flag is computed.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MivaFenSwitchColumnViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native instance that already exists, for example one returned from a native
		/// call. No init message is sent, so the handle is used as given.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MivaFenSwitchColumnViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Both arguments are checked before any message is sent. GetNonNullHandle throws
		/// ArgumentNullException with the parameter name for null, so the native initializer never
		/// receives a nil field name or data provider.
		/// </summary>
		[Export ("initWithFieldName:andDataProvider:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MivaFenSwitchColumnViewProvider (NSString fieldName, global::DevExpress.iOS.Grid.IDXGridCellDataProvider dataProvider) : base(NSObjectFlag.Empty)
		{
			var native_fieldName = fieldName.GetNonNullHandle (nameof (fieldName));
			var native_dataProvider = dataProvider.GetNonNullHandle (nameof (dataProvider));

			// The flag must be set before the branch below, because the branch picks which send to
			// use and all later members read the same flag.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			}
		}

		/// <summary>
		/// The getter returns null when the native side returns nil. The setter rejects null, so
		/// the color cannot be cleared through this property.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor CheckBoxColor {
			[Export ("checkBoxColor")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("checkBoxColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("checkBoxColor")));
				}
				return ret;
			}
			[Export ("setCheckBoxColor:")]
			set {
				var native_value = value.GetNonNullHandle (nameof(value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCheckBoxColor:"), native_value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCheckBoxColor:"), native_value);
				}
			}
		}

		/// <summary>
		/// Same shape as CheckBoxColor, but for the color used when the box is checked. A null
		/// value throws ArgumentNullException in the setter.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor CheckedCheckBoxColor {
			[Export ("checkedCheckBoxColor")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("checkedCheckBoxColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("checkedCheckBoxColor")));
				}
				return ret;
			}
			[Export ("setCheckedCheckBoxColor:")]
			set {
				var native_value = value.GetNonNullHandle (nameof(value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCheckedCheckBoxColor:"), native_value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCheckedCheckBoxColor:"), native_value);
				}
			}
		}

		/// <summary>
		/// The native BOOL comes back as a byte and any nonzero value counts as true. For example,
		/// 1 gives true and 0 gives false. The property is read-only.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldContainerApplyEdgeInsets {
			[Export ("shouldContainerApplyEdgeInsets")]
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("shouldContainerApplyEdgeInsets"));
				} else {
					ret = Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("shouldContainerApplyEdgeInsets"));
				}
				return ret != 0;
			}
		}

		/// <summary>
		/// Passes the view and row index to the native side. The returned NSString is null when the
		/// native side returns nil.
		/// </summary>
		[Export ("getErrorForView:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetCellError (UIView view, int rowIndex)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("getErrorForView:inRow:"), native_view, rowIndex));
			} else {
				return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("getErrorForView:inRow:"), native_view, rowIndex));
			}
		}

		/// <summary>
		/// The row index is passed unchanged as a 32-bit int with no range check on the managed
		/// side. The result is null if the native side returns nil.
		/// </summary>
		[Export ("getEditableView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetEditableView (int rowIndex)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("getEditableView:"), rowIndex));
			} else {
				return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("getEditableView:"), rowIndex));
			}
		}

		/// <summary>
		/// Forwards the view and row to the native handler. A null view throws before the native
		/// side is reached.
		/// </summary>
		[Export ("onEditorHidden:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnEditorHidden (UIView view, int rowIndex)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("onEditorHidden:inRow:"), native_view, rowIndex);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("onEditorHidden:inRow:"), native_view, rowIndex);
			}
		}

		/// <summary>
		/// Same argument rules as OnEditorHidden: the view is required and the row index is passed
		/// through unchecked.
		/// </summary>
		[Export ("onEditorOpened:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnEditorOpened (UIView view, int rowIndex)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("onEditorOpened:inRow:"), native_view, rowIndex);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("onEditorOpened:inRow:"), native_view, rowIndex);
			}
		}

		/// <summary>
		/// Forwards a tap on the view at the given row. A null view throws ArgumentNullException.
		/// </summary>
		[Export ("onTap:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnTap (UIView view, int rowIndex)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("onTap:inRow:"), native_view, rowIndex);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("onTap:inRow:"), native_view, rowIndex);
			}
		}

		/// <summary>
		/// Returns the NSString the native side produces for the view and row, or null for nil.
		/// </summary>
		[Export ("postValueForView:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString PostValue (UIView view, int rowIndex)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("postValueForView:inRow:"), native_view, rowIndex));
			} else {
				return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("postValueForView:inRow:"), native_view, rowIndex));
			}
		}

		/// <summary>
		/// The index goes to the native side as-is. A nil result becomes null.
		/// </summary>
		[Export ("requestViewByIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView RequestViewByIndex (int visibleIndex)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("requestViewByIndex:"), visibleIndex));
			} else {
				return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("requestViewByIndex:"), visibleIndex));
			}
		}

		/// <summary>
		/// The delegate is null-checked first, then the view. CreateBlock wraps the
		/// Action&lt;bool&gt; in a block literal held in a local variable. Dispose in finally
		/// releases the managed reference even if the send throws. Any use of the block after this
		/// call depends on the native side copying it, as Objective-C block convention requires.
		/// </summary>
		[Export ("setCloseAction:forView:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe void SetCloseAction ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V0))] global::System.Action<bool> closeAction, UIView view, int rowIndex)
		{
			if (closeAction == null)
				throw new ArgumentNullException (nameof (closeAction));
			var native_view = view.GetNonNullHandle (nameof(view));
			var block_closeAction = ObjCRuntime.Trampolines.SDActionArity1V0.CreateBlock (closeAction);
			try {
				// Taking the address of the local is why the method is unsafe. The pointer is
				// valid only until the method returns, which is why the block is disposed right
				// after the send.
				BlockLiteral *ptr_block_closeAction = &block_closeAction;
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, Selector.GetHandle ("setCloseAction:forView:inRow:"), (IntPtr) ptr_block_closeAction, native_view, rowIndex);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("setCloseAction:forView:inRow:"), (IntPtr) ptr_block_closeAction, native_view, rowIndex);
				}
			} finally {
				block_closeAction.Dispose ();
			}
		}

		/// <summary>
		/// Same lifetime rules as SetCloseAction, but for a parameterless Action. The block exists
		/// only for this call and is disposed in finally.
		/// </summary>
		[Export ("setUpdateLayoutAction:forView:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe void SetUpdateLayoutAction ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDAction))] global::System.Action updateLayoutAction, UIView view, int rowIndex)
		{
			if (updateLayoutAction == null)
				throw new ArgumentNullException (nameof (updateLayoutAction));
			var native_view = view.GetNonNullHandle (nameof(view));
			var block_updateLayoutAction = ObjCRuntime.Trampolines.SDAction.CreateBlock (updateLayoutAction);
			try {
				BlockLiteral *ptr_block_updateLayoutAction = &block_updateLayoutAction;
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, Selector.GetHandle ("setUpdateLayoutAction:forView:inRow:"), (IntPtr) ptr_block_updateLayoutAction, native_view, rowIndex);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("setUpdateLayoutAction:forView:inRow:"), (IntPtr) ptr_block_updateLayoutAction, native_view, rowIndex);
				}
			} finally {
				block_updateLayoutAction.Dispose ();
			}
		}

		/// <summary>
		/// Wraps a parameterless Action in the same way as SetUpdateLayoutAction. A null delegate
		/// or null view throws before the native side is reached.
		/// </summary>
		[Export ("setValueChangedAction:forView:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe void SetValueChangedAction ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDAction))] global::System.Action valueChangedAction, UIView view, int rowIndex)
		{
			if (valueChangedAction == null)
				throw new ArgumentNullException (nameof (valueChangedAction));
			var native_view = view.GetNonNullHandle (nameof(view));
			var block_valueChangedAction = ObjCRuntime.Trampolines.SDAction.CreateBlock (valueChangedAction);
			try {
				BlockLiteral *ptr_block_valueChangedAction = &block_valueChangedAction;
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, Selector.GetHandle ("setValueChangedAction:forView:inRow:"), (IntPtr) ptr_block_valueChangedAction, native_view, rowIndex);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("setValueChangedAction:forView:inRow:"), (IntPtr) ptr_block_valueChangedAction, native_view, rowIndex);
				}
			} finally {
				block_valueChangedAction.Dispose ();
			}
		}

		/// <summary>
		/// The bool is passed as an Objective-C BOOL byte, 1 for true and 0 for false. The view
		/// must not be null.
		/// </summary>
		[Export ("storeAsFree:isForce:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void StoreAsFree (UIView view, bool force)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("storeAsFree:isForce:"), native_view, force ? (byte) 1 : (byte) 0);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("storeAsFree:isForce:"), native_view, force ? (byte) 1 : (byte) 0);
			}
		}

		/// <summary>
		/// Any nonzero byte returned by the native side counts as true.
		/// </summary>
		[Export ("updateAppearanceOnUpdateView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool UpdateAppearanceOnUpdateView ()
		{
			byte ret;
			if (IsDirectBinding) {
				ret = Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("updateAppearanceOnUpdateView"));
			} else {
				ret = Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("updateAppearanceOnUpdateView"));
			}
			return ret != 0;
		}

		/// <summary>
		/// Forwards the view and row. A null view throws ArgumentNullException.
		/// </summary>
		[Export ("updateValueForView:inRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateValue (UIView view, int rowIndex)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("updateValueForView:inRow:"), native_view, rowIndex);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("updateValueForView:inRow:"), native_view, rowIndex);
			}
		}

		/// <summary>
		/// This overload is told apart from the isFocused overload below by its int argument. A
		/// call passing an int literal binds here, and a bool binds there.
		/// </summary>
		[Export ("updateView:withIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, int visibleIndex)
		{
			var native_view = view.GetNonNullHandle (nameof(view));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("updateView:withIndex:"), native_view, visibleIndex);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("updateView:withIndex:"), native_view, visibleIndex);
			}
		}

		/// <summary>
		/// Unlike the other members, this one converts the view with GetHandle. A null view is
		/// therefore sent as a nil handle instead of throwing.
		/// </summary>
		[Export ("updateView:isFocused:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, bool isFocused)
		{
			var native_view = view.GetHandle ();
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("updateView:isFocused:"), native_view, isFocused ? (byte) 1 : (byte) 0);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("updateView:isFocused:"), native_view, isFocused ? (byte) 1 : (byte) 0);
			}
		}

		/// <summary>
		/// The view info object is required. Its handle is sent as the only argument of the
		/// message.
		/// </summary>
		[Export ("updateViewInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateViewInfo (global::DevExpress.iOS.Grid.MivaFenViewInfoBase viewInfo)
		{
			var native_viewInfo = viewInfo.GetNonNullHandle (nameof(viewInfo));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("updateViewInfo:"), native_viewInfo);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("updateViewInfo:"), native_viewInfo);
			}
		}
	}
}
