namespace DevExpress.iOS.Editors {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

	using Foundation;
	using ObjCRuntime;
	using UIKit;
	using CoreGraphics;

	// @interface DXItemsEditDelegate : NSObject <DXItemsEditDelegate>
	/// <summary>Base class used for creating custom <c>ItemEdit</c> delegates or <c>ListBoxEdit</c> content view delegates.</summary>
	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXItemsEditDelegate", false)]
	[Model]
	public abstract class DXItemsEditDelegate : NSObject, IDXItemsEditDelegate, INativeObject, IDisposable, ITextEditDelegate {
		/// <summary>
		/// Protected because the type is abstract; only a managed subclass can create the native
		/// object, and the default init is what registers it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXItemsEditDelegate () : base (NSObjectFlag.Empty)
		{
			// The model class is never a direct binding: every native call goes through the
			// superclass handle so that overridden exports in a managed subclass are the ones the
			// runtime dispatches to.
			IsDirectBinding = false;
			// Sends init to the native superclass rather than to this handle; messaging the object
			// itself would re-enter the managed init export.
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		/// <summary>
		/// Skips native allocation; the caller is expected to initialize the handle itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXItemsEditDelegate (NSObjectFlag t) : base (t)
		{
			// Kept false here too, so a subclass built through this path still dispatches through
			// the superclass.
			IsDirectBinding = false;
		}

		/// <summary>
		/// Wraps an existing native object; no init message is sent, so the handle must already be
		/// initialized.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXItemsEditDelegate (NativeHandle handle) : base (handle)
		{
			// Same rule as the other constructors: model instances never message their own handle
			// directly.
			IsDirectBinding = false;
		}

		// @optional -(BOOL)shouldReturn;
		/// <summary>Return a value which determines if <c>DidReturn</c> event is handled.</summary>
		[Export ("shouldReturn")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldReturn ()
		{
			// All members are optional protocol methods; the base body always throws, so an
			// override must not call base, and a member that is not overridden is simply not
			// answered by the managed object.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)initDefaultIcons;
		/// <summary>Create default leading and trailing icon images.</summary>
		[Export ("initDefaultIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void InitDefaultIcons ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(NSArray<DXIconSettings *> *)requestDefaultLeadingIcons;
		/// <summary>Create and return a <c>DevExpress.iOS.Editors.DXIconSettings</c> array with default icons.</summary>
		/// <returns>An <c>NSArray</c> object.</returns>
		[Export ("requestDefaultLeadingIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray<DXIconSettings> RequestDefaultLeadingIcons ()
		{
			// Overrides return the icon array; the base never returns, so returning base is not an
			// option.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(NSArray<DXIconSettings *> *)requestDefaultTrailingIcons;
		/// <summary>Create and return a <c>DevExpress.iOS.Editors.DXIconSettings</c> array with default icons.</summary>
		/// <returns>An <c>NSArray</c> object.</returns>
		[Export ("requestDefaultTrailingIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray<DXIconSettings> RequestDefaultTrailingIcons ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)containersWillClearIcons;
		/// <summary>Specify operations performed before clearing icons.</summary>
		[Export ("containersWillClearIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ContainersWillClearIcons ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(UIView *)getContentView;
		/// <summary>Return the view hosted within the editor object, if any.</summary>
		/// <returns>The content view, if any.</returns>
		[Export ("getContentView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetContentView ()
		{
			// An override may return null when the editor hosts no content view, per the summary.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)layoutSubviews;
		/// <summary>Define operations performed when it's necessary to lay out subviews.</summary>
		[Export ("layoutSubviews")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void LayoutSubviews ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)onSetNeedsLayout;
		/// <summary>Define actions performed on receipt of the <c>SetNeedsLayout</c> message.</summary>
		[Export ("onSetNeedsLayout")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnSetNeedsLayout ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(BOOL)isDataEmpty;
		/// <summary>Determine if the editor's value is empty.</summary>
		/// <returns>True if empty, otherwise False.</returns>
		[Export ("isDataEmpty")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsDataEmpty ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(BOOL)hasValue;
		/// <summary>Determine if the editors has a value specified.</summary>
		[Export ("hasValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool HasValue ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(NSString *)getSelectedItemText;
		/// <summary>Return <c>PopupControl</c> text.</summary>
		/// <returns>A text representation of the <c>PopupControl</c> value.</returns>
		[Export ("getSelectedItemText")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string GetSelectedItemText ()
		{
			// An override supplies the text itself; the base always throws instead of returning an
			// empty string.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)clearValue;
		/// <summary>Clear the editor's value.</summary>
		[Export ("clearValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ClearValue ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)onDeleteBackwards;
		/// <summary>Define operations performed when when <c>DeleteBackward</c> (Backspace) is pressed when the cursor is at the start of editing text.</summary>
		[Export ("onDeleteBackwards")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnDeleteBackwards ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(BOOL)didTap;
		/// <summary>Handle a single-tap on the editor.</summary>
		[Export ("didTap")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DidTap ()
		{
			// The bool result reports whether the tap was handled; the base gives no default and
			// throws.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(BOOL)didLongPress;
		/// <summary>Handle a long-press on the editor.</summary>
		[Export ("didLongPress")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DidLongPress ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)applyFilterText:(NSString *)text;
		/// <summary>Enable/initiate filtering on the basis of the specified filter text.</summary>
		/// <param name="text">The filter string</param>
		[Export ("applyFilterText:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ApplyFilterText (string text)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)ensureSelectionVisible;
		/// <summary>Scroll the selected item into view.</summary>
		[Export ("ensureSelectionVisible")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void EnsureSelectionVisible ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)didOpenDropDown;
		/// <summary>Handle the opening of <c>PopupControl</c> window.</summary>
		[Export ("didOpenDropdown")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidOpenDropDown ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)didCloseDropDown;
		/// <summary>Handle the closing of <c>PopupControl</c> window.</summary>
		[Export ("didCloseDropdown")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidCloseDropDown ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(BOOL)didDoubleTap;
		/// <summary>Handle a double-tap on the editor.</summary>
		[Export ("didDoubleTap")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DidDoubleTap ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)textEditDidBeginEditing:(DXTextEditBase *)textEdit;
		/// <summary>Handle editing begin event.</summary>
		/// <param name="textEdit">The editor.</param>
		[Export ("textEditDidBeginEditing:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidBeginEditing (DXTextEditBase textEdit)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)textEdit:(DXTextEditBase *)textEdit didChangeSelectionTo:(NSRange)newRange from:(NSRange)oldRange;
		/// <summary>Handle the event generated when the caret is moved by a keyboard tap. Called by the Notifying FormattingStrategy when a keyboard gesture is detected.</summary>
		/// <param name="textEdit">The editor.</param>
		/// <param name="newRange">Range to which cursor moved.</param>
		/// <param name="oldRange">Initial <c>Range</c> of cursor.</param>
		[Export ("textEdit:didChangeSelectionTo:from:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidChangeSelection (DXTextEditBase textEdit, NSRange newRange, NSRange oldRange)
		{
			// Both ranges arrive as value copies of NSRange, so changing them in an override has
			// no effect on the caller.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)textEdit:(DXTextEditBase *)textEdit didChangeTextTo:(NSString *)newText withReason:(NSString *)reason;
		/// <summary>Handle text change event on the basis of text change reason.</summary>
		/// <param name="textEdit">The editor.</param>
		/// <param name="newText">Modified text.</param>
		/// <param name="reason">The <c>NSString</c> class is used to uniquely identify and convey the reason for the event. You can use the following reason constants: <c>DidChange</c>, <c>DidDelete</c>, <c>Enter</c> and <c>Tab</c>.</param>
		[Export ("textEdit:didChangeTextTo:withReason:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidChangeText (DXTextEditBase textEdit, string newText, NSString reason)
		{
			// The reason arrives as an NSString rather than string so it can be compared with the
			// library's reason constants.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)textEditDidEndEditing:(DXTextEditBase *)textEdit;
		/// <summary>Handle editing end event.</summary>
		/// <param name="textEdit">The editor.</param>
		[Export ("textEditDidEndEditing:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidEndEditing (DXTextEditBase textEdit)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
