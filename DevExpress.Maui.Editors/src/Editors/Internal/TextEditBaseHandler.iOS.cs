/*
 * Keeps a MAUI TextEditBase element and a native iOS DXTextEditBase view in step in both
 * directions. Element property changes reach the control through UpdateValue, or through UpdateAll
 * on a full refresh. Native text and selection changes arrive through a delegate object, which
 * forwards them to the handler's On… methods, and these write the values into the element with
 * SetValueFromRenderer. Cursor and selection values set on the element are held as pending flags
 * until the control accepts them. A flag raised during the native selection callback makes the
 * handler's own cursor and selection setters do nothing for that time.
 */
namespace DevExpress.Maui.Editors.Internal {
	using System;
	using CoreGraphics;
	using DevExpress.iOS.Editors;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Editors.iOS.Internal;
	using DevExpress.Maui.Editors.Internal;
	using Foundation;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Handlers;
	using Microsoft.Maui.Platform;
	using NativeViewT = DevExpress.iOS.Editors.DXTextEditBase;
	using NativeDelegate = TextEditBaseDelegate<DevExpress.iOS.Editors.DXTextEditBase>;
	using VirtualViewT = TextEditBase;

	public abstract class TextEditBaseHandler<TVirtualView, TNativeView> : EditBaseHandler<TVirtualView, TNativeView>
			where TVirtualView : VirtualViewT
			where TNativeView : NativeViewT {

		/// <summary>
		/// True while a cursor position set on the element has not yet reached the control. While
		/// it is true, OnSelectionChanged does not copy the native caret into the element. Only
		/// UpdateCursorPosition clears it, and only after applying the position.
		/// </summary>
		bool cursorPositionChangePending;
		/// <summary>
		/// Works like cursorPositionChangePending, but for SelectionStart and SelectionLength. Only
		/// UpdateSelection clears it.
		/// </summary>
		bool selectionChangePending;
		/// <summary>
		/// Set only for the length of OnSelectionChanged and reset in its finally block. While it
		/// is true, UpdateCursorPosition, UpdateSelection and SetSelection return without touching
		/// the control.
		/// </summary>
		bool selectionChangedFromNative;

		/// <summary>
		/// The delegate holds only a weak reference back to this handler.
		/// </summary>
		TextEditBaseDelegate<TNativeView> TextEditBaseDelegate { get; }
		protected override TextEditBaseActualAppearance ActualAppearance => Element.ActualAppearance;

		protected TextEditBaseHandler() {
			TextEditBaseDelegate = new TextEditBaseDelegate<TNativeView>(this);
		}

		protected override void ConnectHandler(TNativeView nativeView) {
			base.ConnectHandler(nativeView);
			// The subscription is removed in both DisconnectHandler and Dispose.
			Element.SelectionSet += OnElementSelectionSet;
		}

		protected override void DisconnectHandler(TNativeView nativeView) {
			base.DisconnectHandler(nativeView);
			Element.SelectionSet -= OnElementSelectionSet;
		}

		protected override NSObject GetDelegate() {
			return TextEditBaseDelegate;
		}

		protected override void SetupNativeControl() {
			base.SetupNativeControl();
			// Only explicitly set values count as pending, so default values never move the caret
			// or the selection.
			cursorPositionChangePending = Element.IsSet(TextEditBase.CursorPositionProperty);
			selectionChangePending = Element.IsSet(TextEditBase.SelectionStartProperty) || Element.IsSet(TextEditBase.SelectionLengthProperty);
		}

		public override void Dispose(bool disposing) {
			if(disposing) {
				Element.SelectionSet -= OnElementSelectionSet;
			}
			base.Dispose(disposing);
		}

		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case nameof(VirtualViewT.Keyboard):
					Control.ApplyKeyboard(Element.Keyboard);
					break;
				case nameof(VirtualViewT.IsReadOnly):
					Control.IsReadOnly = Element.IsReadOnly;
					break;
				case nameof(VirtualViewT.Text):
					Control.Text = Element.Text;
					break;
				case nameof(VirtualViewT.CharacterCounterIndent):
					Control.CharacterCounterIndent = (nfloat)ActualAppearance.CharacterCounterIndent;
					break;
				case nameof(VirtualViewT.MaxCharacterCount):
					Control.MaxCharacterCount = Element.MaxCharacterCount;
					break;
				case nameof(VirtualViewT.MaxCharacterCountOverflowMode):
					Control.LimitTextByMaxCharacterCount = Element.MaxCharacterCountOverflowMode == OverflowMode.LimitInput;
					break;
				case nameof(VirtualViewT.CursorPosition):
					UpdateCursorPosition();
					break;
				case nameof(VirtualViewT.SelectionStart):
				case nameof(VirtualViewT.SelectionLength):
					UpdateSelection();
					break;
				case nameof(VirtualViewT.IsSpellCheckEnabled):
					UpdateIsSpellCheckEnabled();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		/// <summary>
		/// Cursor and selection are pushed only when they were set explicitly. With
		/// SelectionOnFocus, applying them calls BecomeFirstResponder, so a default value would
		/// otherwise take focus.
		/// </summary>
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateAll();
			Control.ApplyKeyboard(Element.Keyboard);
			Control.IsReadOnly = Element.IsReadOnly;
			Control.Text = Element.Text;
			Control.CharacterCounterIndent = (nfloat)ActualAppearance.CharacterCounterIndent;
			Control.MaxCharacterCount = Element.MaxCharacterCount;
			Control.LimitTextByMaxCharacterCount = Element.MaxCharacterCountOverflowMode == OverflowMode.LimitInput;
			if(Element.IsSet(TextEditBase.CursorPositionProperty)) {
				UpdateCursorPosition();
			}
			if(Element.IsSet(TextEditBase.SelectionStartProperty) || Element.IsSet(TextEditBase.SelectionLengthProperty)) {
				UpdateSelection();
			}
			UpdateIsSpellCheckEnabled();
		}

		protected override NSArray<DXIconSettings> RequestDefaultTrailingIcons() {
			return NSArray<DXIconSettings>.FromNSObjects([
				new ClearIconSettings(Controller.SendClearIconClicked),
				new DefaultIconSettings(Controller.SendEndIconClicked),
				new ErrorIconSettings(Controller.SendErrorIconClicked)
			]);
		}

		/// <summary>
		/// Example: a native range with Location 3 and Length 2 sets CursorPosition 3,
		/// SelectionLength 2 and SelectionStart 3. Each value is written only when no request from
		/// the element is pending and the value differs from the element's. In a read-only editor
		/// the cursor is never written, and a zero-length range leaves the element's selection
		/// unchanged.
		/// </summary>
		internal override void OnSelectionChanged(NSRange newRange, NSRange oldRange) {
			selectionChangedFromNative = true;
			base.OnSelectionChanged(newRange, oldRange);
			// The finally block resets selectionChangedFromNative even if a property write throws;
			// otherwise every later cursor and selection update would be ignored.
			try {
				int newCursorPosition = (int)newRange.Location;
				if(!cursorPositionChangePending && (newCursorPosition != Element.CursorPosition) && !Element.IsReadOnly) {
					MauiReflection.IElementController.SetValueFromRenderer(Controller, TextEditBase.CursorPositionProperty, newCursorPosition);
				}
				int newSelectionLength = (int)newRange.Length;
				int newSelectionStart = (int)newRange.Location;
				if(!Element.IsReadOnly || (newSelectionLength != 0)) {
					if(!selectionChangePending && (newSelectionLength != Element.SelectionLength)) {
						MauiReflection.IElementController.SetValueFromRenderer(Controller, TextEditBase.SelectionLengthProperty, newSelectionLength);
					}
					if(!selectionChangePending && (newSelectionStart != Element.SelectionStart)) {
						MauiReflection.IElementController.SetValueFromRenderer(Controller, TextEditBase.SelectionStartProperty, newSelectionStart);
					}
				}
			} finally {
				selectionChangedFromNative = false;
			}
		}

		/// <summary>
		/// Refreshes the display text, then writes the new text into the element, then reports a
		/// platform size change on the virtual view, because new text can change the measured size.
		/// </summary>
		internal override void OnTextChanged(string newText, NSString reason) {
			SetDisplayTextFromNative();
			MauiReflection.IElementController.SetValueFromRenderer(Controller, TextEditBase.TextProperty, newText);
			MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
		}

		/// <summary>
		/// This is the retry point for cursor and selection values that could not be applied
		/// earlier, for example when the control refused first responder. They are applied before
		/// base handling runs.
		/// </summary>
		internal override void OnBeginEditing() {
			if(cursorPositionChangePending) {
				UpdateCursorPosition();
			}
			if(selectionChangePending) {
				UpdateSelection();
			}
			base.OnBeginEditing();
		}

		/// <summary>
		/// Explicit selection requests go straight to SetSelection, so the pending flag is not
		/// cleared here.
		/// </summary>
		void OnElementSelectionSet(object sender, SelectionSetEventArgs e) {
			SetSelection(e.SelectionStart, e.SelectionLength);
		}

		/// <summary>
		/// The position is applied as an empty range (start equals end). When SelectionOnFocus is
		/// set and BecomeFirstResponder fails, the flag stays set and OnBeginEditing tries again.
		/// </summary>
		void UpdateCursorPosition() {
			if(IsPlatformViewDisposed()) return;
			if(!selectionChangedFromNative && !Element.IsReadOnly) {
				if(!Element.SelectionOnFocus || Control.BecomeFirstResponder()) {
					var position = Element.CursorPosition;
					Control.SetTextSelection(position, position);
					cursorPositionChangePending = false;
				}
			}
		}

		void UpdateSelection() {
			if(IsPlatformViewDisposed()) return;
			// Cleared only when the selection can be applied, so a refused focus is retried in
			// OnBeginEditing.
			if(!selectionChangedFromNative && !Element.IsReadOnly && (!Element.SelectionOnFocus || Control.BecomeFirstResponder())) {
				SetSelection(Element.SelectionStart, Element.SelectionLength);
				selectionChangePending = false;
			}
		}
		/// <summary>
		/// Example: start 2 and length 3 give end 5. A length of int.MaxValue is passed as end -1
		/// instead of the sum, which would overflow for any start above 0.
		/// </summary>
		void SetSelection(int start, int length) {
			if(IsPlatformViewDisposed()) return;
			if(!selectionChangedFromNative && !Element.IsReadOnly) {
				if(!Element.SelectionOnFocus || Control.BecomeFirstResponder()) {
					var end = length == int.MaxValue ? -1 : (start + length);
					Control.SetTextSelection(start, end);
				}
			}
		}

		void UpdateIsSpellCheckEnabled() {
			Control.IsSpellCheckEnabled = Element.IsSpellCheckEnabled;
		}
	}

	/// <summary>
	/// Native delegate that forwards every callback to the handler through a weak reference. Once
	/// the handler is collected, void callbacks do nothing, icon requests return null and bool
	/// callbacks return false.
	/// </summary>
	internal class TextEditBaseDelegate<T> : NSObject, ITextEditDelegate where T : DXTextEditBase {
		WeakReference implRef;
		protected ITextEditDelegateImpl? Impl => implRef?.Target as ITextEditDelegateImpl;

		public TextEditBaseDelegate(ITextEditDelegateImpl impl) {
			implRef = new WeakReference(impl);
		}

		void ITextEditDelegate.TextEditDidChangeText(DXTextEditBase textEdit, string newText, NSString reason) {
			Impl?.OnTextChanged(newText, reason);
		}

		void ITextEditDelegate.TextEditDidChangeSelection(DXTextEditBase textEdit, NSRange newRange, NSRange oldRange) {
			Impl?.OnSelectionChanged(newRange, oldRange);
		}

		void ITextEditDelegate.TextEditDidBeginEditing(DXTextEditBase textEdit) {
			Impl?.OnBeginEditing();
		}
		void ITextEditDelegate.TextEditDidEndEditing(DXTextEditBase textEdit) {
			Impl?.OnEndEditing();
		}
		NSArray<DXIconSettings>? ITextEditDelegate.RequestDefaultLeadingIcons() {
			return Impl?.RequestDefaultLeadingIcons();
		}
		NSArray<DXIconSettings>? ITextEditDelegate.RequestDefaultTrailingIcons() {
			return Impl?.RequestDefaultTrailingIcons();
		}
		void ITextEditDelegate.InitDefaultIcons() {
			Impl?.InitDefaultIcons();
		}
		void ITextEditDelegate.ContainersWillClearIcons() {
			Impl?.OnIconsClearing();
		}
		bool ITextEditDelegate.DidTap() {
			// Comparing with "== true" turns a missing handler (null) into false.
			return Impl?.OnTap() == true;
		}
		bool ITextEditDelegate.DidDoubleTap() {
			return Impl?.OnDoubleTap() == true;
		}
		bool ITextEditDelegate.DidLongPress() {
			return Impl?.OnLongPress() == true;
		}
		void ITextEditDelegate.OnSetNeedsLayout() {
			Impl?.OnSetNeedsLayout();
		}
		void ITextEditDelegate.LayoutSubviews() {
			Impl?.OnLayoutSubviews();
		}
		bool ITextEditDelegate.ShouldReturn() {
			return Impl?.OnShouldReturn() == true;
		}
		void ITextEditDelegate.OnDeleteBackwards() {
			Impl?.OnDeleteBackwards();
		}
	}
}
