/*
 * Connects the autocomplete editor's delegate protocol to managed code in two directions.
 * DXAutocompleteEditDelegateWrapper stands for a native object that already implements the
 * protocol. Each of its methods checks arguments, converts strings, sends the matching selector to
 * that object, and turns a returned byte into bool. DXAutocompleteEditDelegate is the base for
 * managed implementations: it registers a native class for the protocol and exports each selector
 * as a virtual method that throws unless overridden. Both types map the same selectors to the same
 * C# names, so callers can use either one through IDXAutocompleteEditDelegate.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ApiDefinition;
using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Editors {
    /// <summary>
    /// Forwards each protocol call straight to Handle with objc_msgSend and holds no managed state.
    /// Results and side effects therefore come entirely from the native object behind the handle.
    /// </summary>
    internal sealed class DXAutocompleteEditDelegateWrapper : BaseWrapper, IDXAutocompleteEditDelegate {
        /// <summary>
        /// The linker keeps this constructor only when the wrapper type itself is kept. The owns
        /// flag goes to BaseWrapper unchanged.
        /// </summary>
        [Preserve(Conditional = true)]
        public DXAutocompleteEditDelegateWrapper(NativeHandle handle, bool owns) : base(handle, owns) {
        }

        [Export("querySubmitted")]
        public void QuerySubmitted() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("querySubmitted"));
        }

        [Export("clearValue")]
        public void ClearValue() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("clearValue"));
        }

        [Export("didOpenDropdown")]
        public void DidOpenDropDown() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("didOpenDropdown"));
        }

        [Export("didCloseDropdown")]
        public void DidCloseDropDown() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("didCloseDropdown"));
        }

        [Export("getContentView")]
        public UIView GetContentView() {
            // Runtime.GetNSObject maps the returned handle to a managed UIView, reusing an
            // existing wrapper for that handle when there is one.
            var __ret = Runtime.GetNSObject<UIView>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("getContentView")));
            return __ret;
        }

        [Export("isDataEmpty")]
        public bool IsDataEmpty() {
            // Native BOOL comes back as a byte, and any nonzero value counts as true. HasValue,
            // ShouldReturn and the tap methods below decode their results the same way.
            bool __ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("isDataEmpty")) != 0;
            return __ret;
        }

        [Export("getSelectedItemText")]
        public string GetSelectedItemText() {
            // CFString.FromHandle copies the native string into a new managed string, so the
            // result does not depend on the native object afterwards.
            var __ret = CFString.FromHandle(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("getSelectedItemText")));
            return __ret;
        }

        [Export("applyFilterText:")]
        public void ApplyFilterText(string text) {
            // Null is rejected before any native string exists, so this throw cannot leave a
            // native string unreleased.
            if (text == null)
                throw new ArgumentNullException(nameof(text));
            // The native copy of text exists only for the duration of the message and is released
            // right after it returns. The receiver has to retain or copy it if it needs the text
            // later.
            var nsString_text = CFString.CreateNative(text);
                Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("applyFilterText:"), nsString_text);
            CFString.ReleaseNative(nsString_text);
        }

        [Export("ensureSelectionVisible")]
        public void EnsureSelectionVisible() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("ensureSelectionVisible"));
        }

        [Export("hasValue")]
        public bool HasValue() {
            bool __ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("hasValue")) != 0;
            return __ret;
        }

        [Export("textEdit:didChangeTextTo:withReason:")]
        public void TextEditDidChangeText(DXTextEditBase textEdit, string newText, NSString reason) {
            // textEdit, newText and reason are all checked for null before the native string is
            // created. The order matters for the same reason as in ApplyFilterText: an exception
            // from a later check would otherwise leak the string.
            var textEdit_handle = textEdit.GetNonNullHandle(nameof(textEdit));
            if (newText == null)
                throw new ArgumentNullException(nameof(newText));
            var reason_handle = reason.GetNonNullHandle(nameof(reason));
            var nsString_newText = CFString.CreateNative(newText);
                Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle(Handle, Selector.GetHandle("textEdit:didChangeTextTo:withReason:"), textEdit_handle, nsString_newText, reason_handle);
            CFString.ReleaseNative(nsString_newText);
        }

        [Export("textEdit:didChangeSelectionTo:from:")]
        public void TextEditDidChangeSelection(DXTextEditBase textEdit, NSRange newRange, NSRange oldRange) {
                // Both NSRange values are passed by value, so only textEdit is checked for null.
                Messaging.void_objc_msgSend_NativeHandle_NSRange_NSRange(Handle, Selector.GetHandle("textEdit:didChangeSelectionTo:from:"), textEdit.GetNonNullHandle(nameof(textEdit)), newRange, oldRange);
        }

        [Export("textEditDidEndEditing:")]
        public void TextEditDidEndEditing(DXTextEditBase textEdit) {
                // GetNonNullHandle throws ArgumentNullException naming textEdit when it is null,
                // before any message is sent.
                Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("textEditDidEndEditing:"), textEdit.GetNonNullHandle(nameof(textEdit)));
        }

        [Export("textEditDidBeginEditing:")]
        public void TextEditDidBeginEditing(DXTextEditBase textEdit) {
                Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("textEditDidBeginEditing:"), textEdit.GetNonNullHandle(nameof(textEdit)));
        }

        [Export("requestDefaultLeadingIcons")]
        public NSArray<DXIconSettings> RequestDefaultLeadingIcons() {
            // The returned handle is wrapped as a typed NSArray of DXIconSettings. The trailing
            // variant below does the same for the other side.
            var __ret = Runtime.GetNSObject<NSArray<DXIconSettings>>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("requestDefaultLeadingIcons")));
            return __ret;
        }

        [Export("requestDefaultTrailingIcons")]
        public NSArray<DXIconSettings> RequestDefaultTrailingIcons() {
            var __ret = Runtime.GetNSObject<NSArray<DXIconSettings>>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("requestDefaultTrailingIcons")));
            return __ret;
        }

        [Export("initDefaultIcons")]
        public void InitDefaultIcons() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("initDefaultIcons"));
        }

        [Export("containersWillClearIcons")]
        public void ContainersWillClearIcons() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("containersWillClearIcons"));
        }

        [Export("shouldReturn")]
        public bool ShouldReturn() {
            bool __ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("shouldReturn")) != 0;
            return __ret;
        }

        [Export("didTap")]
        public bool DidTap() {
            bool __ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("didTap")) != 0;
            return __ret;
        }

        [Export("didDoubleTap")]
        public bool DidDoubleTap() {
            bool __ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("didDoubleTap")) != 0;
            return __ret;
        }

        [Export("didLongPress")]
        public bool DidLongPress() {
            bool __ret = Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("didLongPress")) != 0;
            return __ret;
        }

        [Export("onSetNeedsLayout")]
        public void OnSetNeedsLayout() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("onSetNeedsLayout"));
        }

        [Export("layoutSubviews")]
        public void LayoutSubviews() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("layoutSubviews"));
        }

        [Export("onDeleteBackwards")]
        public void OnDeleteBackwards() {
                Messaging.void_objc_msgSend(Handle, Selector.GetHandle("onDeleteBackwards"));
        }

    }

    /// <summary>
    /// Register with false means no native class of this name is expected to exist already, and the
    /// registrar creates one. Model with Protocol means only the selectors a subclass overrides are
    /// exposed to native code.
    /// </summary>
    [Protocol]
    [Register ("ApiDefinition__DevExpress_iOS_Editors_DXAutocompleteEditDelegate", false)]
    [Model]
	public abstract class DXAutocompleteEditDelegate : NSObject, IDXAutocompleteEditDelegate
	{
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXAutocompleteEditDelegate () : base (NSObjectFlag.Empty)
		{
			// Always false, because a concrete instance is always a subclass of this abstract
			// type. For that reason init goes to the superclass through SuperHandle.
			IsDirectBinding = false;
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXAutocompleteEditDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXAutocompleteEditDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("applyFilterText:")]
		public virtual void ApplyFilterText (string text) { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("clearValue")]
		public virtual void ClearValue () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("containersWillClearIcons")]
		public virtual void ContainersWillClearIcons () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("didCloseDropdown")]
		public virtual void DidCloseDropDown () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("didDoubleTap")]
		public virtual bool DidDoubleTap () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("didLongPress")]
		public virtual bool DidLongPress () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("didOpenDropdown")]
		public virtual void DidOpenDropDown () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("didTap")]
		public virtual bool DidTap () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("ensureSelectionVisible")]
		public virtual void EnsureSelectionVisible () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("getContentView")]
		public virtual UIView GetContentView () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("getSelectedItemText")]
		public virtual string GetSelectedItemText () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("hasValue")]
		public virtual bool HasValue () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("initDefaultIcons")]
		public virtual void InitDefaultIcons () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("isDataEmpty")]
		public virtual bool IsDataEmpty () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("layoutSubviews")]
		public virtual void LayoutSubviews () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("onDeleteBackwards")]
		public virtual void OnDeleteBackwards () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("onSetNeedsLayout")]
		public virtual void OnSetNeedsLayout () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("querySubmitted")]
		public virtual void QuerySubmitted () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("requestDefaultLeadingIcons")]
		public virtual NSArray<DXIconSettings> RequestDefaultLeadingIcons () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("requestDefaultTrailingIcons")]
		public virtual NSArray<DXIconSettings> RequestDefaultTrailingIcons () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("shouldReturn")]
		public virtual bool ShouldReturn () { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("textEditDidBeginEditing:")]
		public virtual void TextEditDidBeginEditing (DXTextEditBase textEdit) { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("textEdit:didChangeSelectionTo:from:")]
		public virtual void TextEditDidChangeSelection (DXTextEditBase textEdit, NSRange newRange, NSRange oldRange) { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("textEdit:didChangeTextTo:withReason:")]
		public virtual void TextEditDidChangeText (DXTextEditBase textEdit, string newText, NSString reason) { throw new You_Should_Not_Call_base_In_This_Method (); }

		[Export ("textEditDidEndEditing:")]
		public virtual void TextEditDidEndEditing (DXTextEditBase textEdit) { throw new You_Should_Not_Call_base_In_This_Method (); }

	}

}
