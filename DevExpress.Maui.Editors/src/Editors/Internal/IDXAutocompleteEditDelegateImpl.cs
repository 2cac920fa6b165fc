/*
 * iOS-only callback contracts, since they use UIKit and Foundation types. ITextEditDelegateImpl
 * carries the base text editing callbacks; the items and numeric contracts extend it, and the
 * autocomplete contract adds QuerySubmitted for a T limited to DXAutocompleteEdit.
 */
using DevExpress.iOS.Editors;
using Foundation;
namespace DevExpress.Maui.Editors.Internal {
	internal interface IDXAutocompleteEditDelegateImpl<in T> : IDXItemsEditDelegateImpl, ITextEditDelegateImpl where T : DXAutocompleteEdit {
		void QuerySubmitted();
	}
	internal interface IDXItemsEditDelegateImpl: ITextEditDelegateImpl {
		void ApplyFilterText(string text);
		void ClearValue();
		void DidCloseDropDown();
		void DidOpenDropDown();
		void EnsureSelectionVisible();
		UIKit.UIView GetContentView();
		string GetSelectedItemText();
		bool HasValue();
		bool IsDataEmpty();
	}
	internal interface IDXNumericEditDelegateImpl : ITextEditDelegateImpl {
		void DidChangeDecimalSeparator();
	}
	/// <summary>
	/// Stands apart from the other contracts here; its members mirror UIKit first-responder calls
	/// plus access to the input view.
	/// </summary>
	internal interface IDXTokensInputEditorImpl {
		bool BecomeFirstResponder();
		UIKit.UIView GetInputView();
		bool IsFirstResponder();
		bool ResignFirstResponder();
	}
	internal interface ITextEditDelegateImpl {
		void OnBeginEditing();
		void OnDeleteBackwards();
		void OnEndEditing();
		void InitDefaultIcons();
		void OnIconsClearing();
		bool OnTap();
		bool OnDoubleTap();
		bool OnLongPress();
		void OnLayoutSubviews();
		NSArray<DXIconSettings> RequestDefaultLeadingIcons();
		NSArray<DXIconSettings> RequestDefaultTrailingIcons();
		/// <summary>
		/// Receives both the new and the previous selection as NSRange values.
		/// </summary>
		void OnSelectionChanged(NSRange newRange, NSRange oldRange);
		void OnTextChanged(string newText, NSString reason);
		bool OnShouldReturn();
		void OnSetNeedsLayout();
	}
}
