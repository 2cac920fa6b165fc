/*
 * Wraps a native Objective-C text column view provider so managed code can create one, call its
 * grid cell and editor operations and read or set its text appearance. Each method and property
 * accessor works the same way: it looks up a selector handle by name, then sends it either with
 * objc_msgSend to this object's Handle or with objc_msgSendSuper to its SuperHandle. Which of the
 * two is used depends on IsDirectBinding, which every constructor sets. Most object arguments are
 * checked for null before their Handle is read, and object results come back as managed wrappers
 * through Runtime.GetNSObject. Delegate arguments become native blocks that exist only for the
 * length of one call.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.Runtime.InteropServices;
using UIKit;
using System.ComponentModel;
#nullable enable

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// Exposes the type to the Objective-C runtime under this exact name. The true argument marks
	/// it as a wrapper around an existing native class rather than a new class to be created when
	/// types are registered.
	/// </summary>
	[Register("MivaFenTextColumnViewProvider", true)]
	public class MivaFenTextColumnViewProvider : NSObject, IDXGridEditViewProvider, IDXGridReusableViewProvider {
		/// <summary>
		/// Returns the native class handle cached in class_ptr. The runtime uses it as this type's
		/// native class, so it must match the registered name.
		/// </summary>
		public override ObjCRuntime.NativeHandle ClassHandle => class_ptr;
		/// <summary>
		/// Passing NSObjectFlag.Empty to the base skips the base class's own native initialization,
		/// so this constructor can send init itself. The Export attribute maps the constructor to
		/// the native init selector.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("init"), EditorBrowsable(EditorBrowsableState.Advanced)]
		public MivaFenTextColumnViewProvider() : base(NSObjectFlag.Empty)
		{
			// True only when the object's runtime type comes from the same assembly as the
			// messaging helpers. An instance of this class itself gets true; an instance of a
			// subclass declared in another assembly gets false.
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
			// Direct path: init is sent straight to this object's Handle, and InitializeHandle
			// adopts the handle it returns, passing the selector name along with it.
			if (IsDirectBinding) {
				InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				// Subclass path: objc_msgSendSuper on SuperHandle runs the native superclass's
				// init. A plain send could dispatch back into a managed override of init and loop.
				InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// For subclasses that send their own initializer. This constructor only sets
		/// IsDirectBinding and sends nothing, so the caller must initialize the native object
		/// before using it.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), EditorBrowsable(EditorBrowsableState.Advanced)]
		protected MivaFenTextColumnViewProvider (NSObjectFlag t) : base(t)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, as when Runtime.GetNSObject needs a wrapper
		/// for a handle returned from native code. No initializer is sent here.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal MivaFenTextColumnViewProvider(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Creates the provider through initWithFieldName:andDataProvider:. Both arguments are
		/// required, and each is passed as its raw native handle.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("initWithFieldName:andDataProvider:")]
		public MivaFenTextColumnViewProvider (NSString fieldName, IDXGridCellDataProvider dataProvider) : base(NSObjectFlag.Empty)
		{
			// The checks come before any native call. A null argument therefore raises
			// ArgumentNullException naming the parameter, rather than failing later when its
			// Handle is read.
			if (fieldName is null)
				throw new ArgumentNullException (nameof (fieldName));
			if (dataProvider is null)
				throw new ArgumentNullException (nameof (dataProvider));
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The field name and data provider handles go to the native initializer in that
				// order. The handle it returns becomes this object's Handle.
				InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:"), fieldName.Handle, dataProvider.Handle), "initWithFieldName:andDataProvider:");
			} else {
				InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:"), fieldName.Handle, dataProvider.Handle), "initWithFieldName:andDataProvider:");
			}
		}

		/// <summary>
		/// Sends the view handle and row index, then wraps the returned native string.
		/// Runtime.GetNSObject yields null for a nil handle, so callers can get null here even
		/// though the return type is not marked nullable.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("getErrorForView:inRow:")]
		public virtual NSString GetCellError (UIView view, int rowIndex)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				// GetNSObject reuses the managed wrapper already tied to the returned handle if
				// one exists; otherwise it creates a new one.
				return Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("getErrorForView:inRow:"), view.Handle, rowIndex));
			} else {
				return Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("getErrorForView:inRow:"), view.Handle, rowIndex));
			}
		}

		/// <summary>
		/// Any NSObject can be passed in, but null is rejected, so getDisplayText: never receives
		/// nil from this method. The result is wrapped in the same way as in GetCellError.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("getDisplayText:")]
		public virtual NSString GetDisplayText (NSObject value)
		{
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("getDisplayText:"), value.Handle));
			} else {
				return Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("getDisplayText:"), value.Handle));
			}
		}

		/// <summary>
		/// Only a row index is sent. No range check is made, so any int, including a negative one,
		/// reaches native code unchanged, and a nil result comes back as null.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("getEditableView:")]
		public virtual UIView GetEditableView (int rowIndex)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<UIView> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("getEditableView:"), rowIndex));
			} else {
				return Runtime.GetNSObject<UIView> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("getEditableView:"), rowIndex));
			}
		}

		/// <summary>
		/// Forwards the view and row index to onEditorHidden:inRow:. Nothing is returned, so any
		/// effect lies in the native implementation.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("onEditorHidden:inRow:")]
		public virtual void OnEditorHidden (UIView view, int rowIndex)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("onEditorHidden:inRow:"), view.Handle, rowIndex);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("onEditorHidden:inRow:"), view.Handle, rowIndex);
			}
		}

		/// <summary>
		/// Same shape as OnEditorHidden, with the onEditorOpened:inRow: selector. The view must not
		/// be null.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("onEditorOpened:inRow:")]
		public virtual void OnEditorOpened (UIView view, int rowIndex)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("onEditorOpened:inRow:"), view.Handle, rowIndex);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("onEditorOpened:inRow:"), view.Handle, rowIndex);
			}
		}

		/// <summary>
		/// Forwards a tap on the given view and row to the native object. The null check on view
		/// matches the other view-and-row methods.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("onTap:inRow:")]
		public virtual void OnTap (UIView view, int rowIndex)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("onTap:inRow:"), view.Handle, rowIndex);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("onTap:inRow:"), view.Handle, rowIndex);
			}
		}

		/// <summary>
		/// Sends postValueForView:inRow: and wraps the returned native string. As with
		/// GetCellError, a nil result becomes null.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("postValueForView:inRow:")]
		public virtual NSString PostValue (UIView view, int rowIndex)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("postValueForView:inRow:"), view.Handle, rowIndex));
			} else {
				return Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("postValueForView:inRow:"), view.Handle, rowIndex));
			}
		}

		/// <summary>
		/// Takes a visible index rather than a row index, the same kind of argument the int
		/// overload of UpdateView takes. The value is not checked before it is sent.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("requestViewByIndex:")]
		public virtual UIView RequestViewByIndex (int visibleIndex)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<UIView> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("requestViewByIndex:"), visibleIndex));
			} else {
				return Runtime.GetNSObject<UIView> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("requestViewByIndex:"), visibleIndex));
			}
		}

		/// <summary>
		/// The BlockProxy attribute names the type that turns a native block back into an
		/// Action&lt;bool&gt; when native code calls this selector on a managed override. The
		/// delegate's bool parameter receives the value the native side passes when it invokes the
		/// block.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("setCloseAction:forView:inRow:")]
		public virtual unsafe void SetCloseAction ([ObjCRuntime.BlockProxy(typeof (ObjCRuntime.Trampolines.NIDActionArity1V0))] Action<bool> closeAction, UIView view, int rowIndex)
		{
			if (closeAction is null)
				throw new ArgumentNullException (nameof (closeAction));
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			// Builds a block literal on the stack that refers to the managed delegate. Native code
			// invokes it through the SDActionArity1V0 trampoline.
			var block_closeAction = ObjCRuntime.Trampolines.SDActionArity1V0.CreateBlock (closeAction);
			// The finally clause disposes the block even when the native send throws.
			try {
				if (IsDirectBinding) {
					// The address of the local block is passed, which is why the method is unsafe.
					// The local is gone once this method returns, so native code that keeps the
					// callback must copy the block during the call.
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setCloseAction:forView:inRow:"), (IntPtr) (&block_closeAction), view.Handle, rowIndex);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setCloseAction:forView:inRow:"), (IntPtr) (&block_closeAction), view.Handle, rowIndex);
				}
			} finally {
				// Dispose releases what the stack block literal holds once the native call has
				// returned. The block must not be used again after this point.
				block_closeAction.Dispose ();
			}
		}

		/// <summary>
		/// Same lifetime rules as SetCloseAction, but the callback takes no argument, so the
		/// SDAction trampoline and the NIDAction proxy are used.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("setUpdateLayoutAction:forView:inRow:")]
		public virtual unsafe void SetUpdateLayoutAction ([ObjCRuntime.BlockProxy(typeof (ObjCRuntime.Trampolines.NIDAction))] Action updateLayoutAction, UIView view, int rowIndex)
		{
			if (updateLayoutAction is null)
				throw new ArgumentNullException (nameof (updateLayoutAction));
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			// CreateBlock wraps the parameterless Action. The pointer to it is valid only until
			// the finally clause below runs.
			var block_updateLayoutAction = ObjCRuntime.Trampolines.SDAction.CreateBlock (updateLayoutAction);
			try {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setUpdateLayoutAction:forView:inRow:"), (IntPtr) (&block_updateLayoutAction), view.Handle, rowIndex);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setUpdateLayoutAction:forView:inRow:"), (IntPtr) (&block_updateLayoutAction), view.Handle, rowIndex);
				}
			} finally {
				block_updateLayoutAction.Dispose ();
			}
		}

		/// <summary>
		/// Registers a parameterless value-changed callback for one view and row. The block is
		/// built, passed by address and disposed in the same way as in SetUpdateLayoutAction.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("setValueChangedAction:forView:inRow:")]
		public virtual unsafe void SetValueChangedAction ([ObjCRuntime.BlockProxy(typeof (ObjCRuntime.Trampolines.NIDAction))] Action valueChangedAction, UIView view, int rowIndex)
		{
			if (valueChangedAction is null)
				throw new ArgumentNullException (nameof (valueChangedAction));
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			var block_valueChangedAction = ObjCRuntime.Trampolines.SDAction.CreateBlock (valueChangedAction);
			try {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setValueChangedAction:forView:inRow:"), (IntPtr) (&block_valueChangedAction), view.Handle, rowIndex);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setValueChangedAction:forView:inRow:"), (IntPtr) (&block_valueChangedAction), view.Handle, rowIndex);
				}
			} finally {
				block_valueChangedAction.Dispose ();
			}
		}

		/// <summary>
		/// Hands a view back to the native provider with a force flag. The view must not be null;
		/// the flag is sent as is.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("storeAsFree:isForce:")]
		public virtual void StoreAsFree (UIView view, bool force)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				// The managed bool is sent as a single byte to match the native boolean's size:
				// force true becomes 1 and false becomes 0.
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("storeAsFree:isForce:"), view.Handle, force ? (byte) 1 : (byte) 0);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("storeAsFree:isForce:"), view.Handle, force ? (byte) 1 : (byte) 0);
			}
		}

		/// <summary>
		/// Exposed as a method, not a property, and takes no arguments. It returns whatever boolean
		/// the native updateAppearanceOnUpdateView reports.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("updateAppearanceOnUpdateView")]
		public virtual bool UpdateAppearanceOnUpdateView ()
		{
			if (IsDirectBinding) {
				// The native boolean comes back as a byte-sized value, and any nonzero value
				// counts as true. A returned 1 gives true and 0 gives false.
				return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("updateAppearanceOnUpdateView")) != 0;
			} else {
				return global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("updateAppearanceOnUpdateView")) != 0;
			}
		}

		/// <summary>
		/// Sends updateValueForView:inRow: with the view handle and row index. Nothing is returned.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("updateValueForView:inRow:")]
		public virtual void UpdateValue (UIView view, int rowIndex)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("updateValueForView:inRow:"), view.Handle, rowIndex);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("updateValueForView:inRow:"), view.Handle, rowIndex);
			}
		}

		/// <summary>
		/// C# overload resolution chooses between the two UpdateView methods by the type of the
		/// second argument: an int picks this one, which sends updateView:withIndex: and rejects a
		/// null view.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("updateView:withIndex:")]
		public virtual void UpdateView (UIView view, int visibleIndex)
		{
			if (view is null)
				throw new ArgumentNullException (nameof (view));
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("updateView:withIndex:"), view.Handle, visibleIndex);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("updateView:withIndex:"), view.Handle, visibleIndex);
			}
		}

		/// <summary>
		/// The bool overload sends updateView:isFocused:. Unlike the other view methods, it
		/// declares the view nullable and has no null check.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("updateView:isFocused:")]
		public virtual void UpdateView (UIView? view, bool isFocused)
		{
			if (IsDirectBinding) {
				// GetHandle returns a zero handle for a null view, so the native method receives
				// nil instead of the call throwing.
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("updateView:isFocused:"), view.GetHandle (), isFocused ? (byte) 1 : (byte) 0);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("updateView:isFocused:"), view.GetHandle (), isFocused ? (byte) 1 : (byte) 0);
			}
		}

		/// <summary>
		/// Sends the view info object's handle to updateViewInfo:. A null argument is rejected
		/// first.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("updateViewInfo:")]
		public virtual void UpdateViewInfo (MivaFenViewInfoBase viewInfo)
		{
			if (viewInfo is null)
				throw new ArgumentNullException (nameof (viewInfo));
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("updateViewInfo:"), viewInfo.Handle);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("updateViewInfo:"), viewInfo.Handle);
			}
		}
		/// <summary>
		/// The getter wraps the native font; a nil font comes back as null. The setter forwards a
		/// font to setAffixFont:.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("affixFont")]
		public virtual UIFont AffixFont {
			get {
				UIFont ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIFont> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("affixFont")));
				} else {
					ret = Runtime.GetNSObject<UIFont> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("affixFont")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				// Because of this check, the native setter never receives nil through this
				// property.
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setAffixFont:"), value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setAffixFont:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// NFloat is passed and returned by value. Its width follows the native CGFloat of the
		/// running architecture, so no conversion is needed.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("affixIndent")]
		public virtual NFloat AffixIndent {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("affixIndent"));
				} else {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("affixIndent"));
				}
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_nfloat (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setAffixIndent:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setAffixIndent:"), value);
				}
			}
		}
		/// <summary>
		/// Reads the native affix text color through GetNSObject. The setter rejects null before
		/// sending setAffixTextColor:.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("affixTextColor")]
		public virtual UIColor AffixTextColor {
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("affixTextColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("affixTextColor")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setAffixTextColor:"), value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setAffixTextColor:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// UIEdgeInsets is a struct of four NFloat values. How a struct is returned from a native
		/// call depends on the calling convention, hence the branching getter.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("edgeInsets")]
		public virtual UIEdgeInsets EdgeInsets {
			get {
				UIEdgeInsets ret;
				if (IsDirectBinding) {
					// Under the ARM64 convention the struct comes back through the plain send.
					// Every other branch uses the _stret variant, where the caller provides the
					// memory the struct is written into.
					if (ObjCRuntime.Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
					else if (IntPtr.Size == 8)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
					else if (ObjCRuntime.Runtime.Arch == ObjCRuntime.Arch.DEVICE)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
					else
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
				} else {
					// The super path makes the same choice between the plain and the _stret entry
					// points.
					if (ObjCRuntime.Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
					else if (IntPtr.Size == 8)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
					else if (ObjCRuntime.Runtime.Arch == ObjCRuntime.Arch.DEVICE)
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
					else
						ret = global::ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("edgeInsets"));
				}
				return ret;
			}
			// Passing a struct as an argument needs no convention branch, since only struct
			// returns use a separate entry point.
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_UIEdgeInsets (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setEdgeInsets:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_UIEdgeInsets (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setEdgeInsets:"), value);
				}
			}
		}
		/// <summary>
		/// Same get and set pattern as AffixTextColor, using the filterIconColor and
		/// setFilterIconColor: selectors.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("filterIconColor")]
		public virtual UIColor FilterIconColor {
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("filterIconColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("filterIconColor")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setFilterIconColor:"), value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setFilterIconColor:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// The getter wraps the native font as AffixFont does. The setter, though, follows a
		/// different null rule.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("font")]
		public virtual UIFont Font {
			get {
				UIFont ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIFont> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("font")));
				} else {
					ret = Runtime.GetNSObject<UIFont> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("font")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				// There is no null check here: GetHandle turns a null font into nil, so setFont:
				// can receive nil, unlike setAffixFont:.
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setFont:"), value.GetHandle ());
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setFont:"), value.GetHandle ());
				}
			}
		}
		/// <summary>
		/// The enum travels as a pointer-sized native integer in both directions.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("lineBreakMode")]
		public virtual UILineBreakMode LineBreakMode {
			get {
				UILineBreakMode ret;
				if (IsDirectBinding) {
					// The raw value is widened to long, then cast to the enum. For example, a
					// native 4 becomes UILineBreakMode.TailTruncation.
					ret = (UILineBreakMode) (long) global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("lineBreakMode"));
				} else {
					ret = (UILineBreakMode) (long) global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("lineBreakMode"));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					// Casting the enum to IntPtr sends it with native integer width.
					// TailTruncation is sent as 4.
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setLineBreakMode:"), (IntPtr) value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setLineBreakMode:"), (IntPtr) value);
				}
			}
		}
		/// <summary>
		/// The getter wraps the native prefix string and may return null. The setter rejects null,
		/// so nil cannot be sent through it.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("prefixText")]
		public virtual NSString PrefixText {
			get {
				NSString ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("prefixText")));
				} else {
					ret = Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("prefixText")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setPrefixText:"), value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setPrefixText:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// Same get and set pattern as TextColor, with the selectionTextColor selectors.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("selectionTextColor")]
		public virtual UIColor SelectionTextColor {
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("selectionTextColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("selectionTextColor")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setSelectionTextColor:"), value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setSelectionTextColor:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// Read-only: there is no managed setter, so the value can only come from the native
		/// object.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("shouldContainerApplyEdgeInsets")]
		public virtual bool ShouldContainerApplyEdgeInsets {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("shouldContainerApplyEdgeInsets")) != 0;
				} else {
					return global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("shouldContainerApplyEdgeInsets")) != 0;
				}
			}
		}
		/// <summary>
		/// Reads and writes a native boolean, using the same byte encoding as StoreAsFree.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("showFilterIcon")]
		public virtual bool ShowFilterIcon {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("showFilterIcon")) != 0;
				} else {
					return global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("showFilterIcon")) != 0;
				}
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					// The value is sent as byte 1 for true and 0 for false.
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setShowFilterIcon:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setShowFilterIcon:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}
		/// <summary>
		/// Mirrors PrefixText with the suffixText selectors, including the null check in the
		/// setter.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("suffixText")]
		public virtual NSString SuffixText {
			get {
				NSString ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("suffixText")));
				} else {
					ret = Runtime.GetNSObject<NSString> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("suffixText")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setSuffixText:"), value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setSuffixText:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// Converted like LineBreakMode: a pointer-sized integer cast to and from the enum.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("textAlignment")]
		public virtual UITextAlignment TextAlignment {
			get {
				UITextAlignment ret;
				if (IsDirectBinding) {
					// For example, a native 1 becomes UITextAlignment.Center after passing through
					// long.
					ret = (UITextAlignment) (long) global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("textAlignment"));
				} else {
					ret = (UITextAlignment) (long) global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("textAlignment"));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					// The enum value is cast to IntPtr, so Center is sent as 1.
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setTextAlignment:"), (IntPtr) value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setTextAlignment:"), (IntPtr) value);
				}
			}
		}
		/// <summary>
		/// The getter wraps the native color. The setter rejects null before sending setTextColor:.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("textColor")]
		public virtual UIColor TextColor {
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("textColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("textColor")));
				}
				return ret;
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setTextColor:"), value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setTextColor:"), value.Handle);
				}
			}
		}
		/// <summary>
		/// A raw 64-bit integer, not an enum. Values pass through unchanged in both directions, and
		/// this class does not interpret them.
		/// </summary>
		[ObjCRuntime.BindingImpl(ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable), Export("textDecorations")]
		public virtual long TextDecorations {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.Int64_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("textDecorations"));
				} else {
					return global::ApiDefinition.Messaging.Int64_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("textDecorations"));
				}
			}
			[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_Int64 (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setTextDecorations:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Int64 (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setTextDecorations:"), value);
				}
			}
		}
		/// <summary>
		/// Looked up once by the registered class name when the type is initialized. ClassHandle
		/// returns it for every instance.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("MivaFenTextColumnViewProvider");
	}
}
