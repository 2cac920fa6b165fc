using System;
using System.Runtime.Versioning;
using UIKit;
using ObjCRuntime;
using Foundation;
using CoreGraphics;

namespace DevExpress.iOS.Editors
{
	// @interface DXTextEditBase : UIControl <UITextInputTraits>
	[BaseType (typeof(UIControl))]
	interface DXTextEditBase : IUITextInputTraits {
		// @property (nonatomic, getter = isReadOnly, setter = setReadOnly:) BOOL readOnly;
		[Export ("readOnly")]
		bool IsReadOnly { get; set; }

		// @property (nonatomic, copy) UITextInputPasswordRules * _Nullable passwordRules;
		[NullAllowed, Export ("passwordRules", ArgumentSemantic.Copy)]
		[iOS (12, 0)]
		UITextInputPasswordRules PasswordRules { get; set; }

		// @property (nonatomic, strong) UIView * _Nullable inputAccessoryView;
		[NullAllowed, Export ("inputAccessoryView")]
		UIView InputAccessoryView { get; set; }

		// @property (nonatomic, strong) UIView * _Nullable inputView;
		[NullAllowed, Export ("inputView")]
		UIView InputView { get; set; }

		// @property (nonatomic, strong) DXIconSettings * _Nullable clearIcon;
		[NullAllowed, Export ("clearIcon")]
		DXIconSettings ClearIcon { get; }

		/// <summary>
		/// Get-only settings object; whether it is shown is set by ShowErrorIcon.
		/// </summary>
		[NullAllowed, Export ("errorIcon")]
		DXIconSettings ErrorIcon { get; }

		// @property (readwrite, copy, nonatomic, nullable) UIColor * errorColor;
		[Export ("errorColor")]
		UIColor ErrorColor { get; set; }

		// @property (nonatomic, getter = isFocused) BOOL isFocused;
		[Export ("isFocused")]
		bool IsFocused { get; }

		// @property (nonatomic) NSTextAlignment textHorizontalAlignment;
		[Export ("textHorizontalAlignment", ArgumentSemantic.Assign)]
		UITextAlignment TextHorizontalAlignment { get; set; }

		// @property (nonatomic, strong) UIFont * labelFont;
		[Export ("labelFont")]
		UIFont LabelFont { get; set; }

		// @property (nonatomic, strong) UIColor * labelColor;
		[Export ("labelColor")]
		UIColor LabelColor { get; set; }

		// @property (nonatomic, strong) UIColor * disabledLabelColor;
		[Export ("disabledLabelColor")]
		UIColor DisabledLabelColor { get; set; }

		/// <summary>
		/// Redeclares UIView.BackgroundColor so the binding reaches this class's own
		/// backgroundColor selector. NullAllowed lets null be assigned.
		/// </summary>
		[Override]
		[NullAllowed, Export ("backgroundColor")]
		UIColor BackgroundColor { get; set; }

		// @property (readwrite, copy, nonatomic, nullable) UIColor * borderColor;
		[Export ("borderColor")]
		UIColor BorderColor { get; set; }

		/// <summary>
		/// Read-only rectangle of the drawn border, in the control's coordinates.
		/// </summary>
		[Export ("borderFrame")]
		CGRect BorderFrame { get; }

		// @property (nonatomic) CGFloat boxHeight;
		[Export ("boxHeight")]
		nfloat BoxHeight { get; set; }

		// @property (nonatomic) CGFloat minBoxHeight;
		[Export ("minBoxHeight")]
		nfloat MinBoxHeight { get; set; }

		// @property (nonatomic) CGFloat minBoxWidth;
		[Export ("minBoxWidth")]
		nfloat MinBoxWidth { get; set; }

		// @property (nonatomic) CGFloat borderWidth;
		[Export ("borderWidth")]
		nfloat BorderWidth { get; set; }

		// @property (nonatomic) CGFloat characterCounterIndent;
		[Export ("characterCounterIndent")]
		nfloat CharacterCounterIndent { get; set; }

		// @property (nonatomic) CGFloat bottomTextTopIndent;
		[Export ("bottomTextTopIndent")]
		nfloat BottomTextTopIndent { get; set; }

		// @property (nonatomic) CGFloat topLeftCornerRadius;
		[Export ("topLeftCornerRadius")]
		nfloat TopLeftCornerRadius { get; set; }

		// @property (nonatomic) CGFloat topRightCornerRadius;
		[Export ("topRightCornerRadius")]
		nfloat TopRightCornerRadius { get; set; }

		// @property (nonatomic) CGFloat bottomLeftCornerRadius;
		[Export ("bottomLeftCornerRadius")]
		nfloat BottomLeftCornerRadius { get; set; }

		// @property (nonatomic) CGFloat bottomRightCornerRadius;
		[Export ("bottomRightCornerRadius")]
		nfloat BottomRightCornerRadius { get; set; }

		// @property (copy, nonatomic, nullable) UIColor * disabledBackgroundColor;
		[Export ("disabledBackgroundColor")]
		UIColor DisabledBackgroundColor { get; set; }

		// @property (copy, nonatomic, nullable) UIColor * disabledAffixColor;
		[Export ("disabledAffixColor")]
		UIColor DisabledAffixColor { get; set; }

		// @property (copy, nonatomic, nullable) UIColor * disabledTextColor;
		[Export ("disabledTextColor")]
		UIColor DisabledTextColor { get; set; }

		// @property (copy, nonatomic, nullable) UIColor * disabledHelpTextColor;
		[Export ("disabledHelpTextColor")]
		UIColor DisabledHelpTextColor { get; set; }

		// @property (nonatomic, strong) UIColor * disabledBorderColor;
		[Export ("disabledBorderColor")]
		UIColor DisabledBorderColor { get; set; }

		// @property (nonatomic) CGFloat disabledBorderWidth;
		[Export ("disabledBorderWidth")]
		nfloat DisabledBorderWidth { get; set; }

		// @property (nonatomic, strong) UIColor * focusedLabelColor;
		[Export ("focusedLabelColor")]
		UIColor FocusedLabelColor { get; set; }

		// @property (nonatomic, strong) UIColor * focusedBorderColor;
		[Export ("focusedBorderColor")]
		UIColor FocusedBorderColor { get; set; }

		// @property (nonatomic) CGFloat focusedBorderWidth;
		[Export ("focusedBorderWidth")]
		nfloat FocusedBorderWidth { get; set; }

		// @property (nonatomic, strong) UIColor * placeholderColor;
		[Export ("placeholderColor")]
		UIColor PlaceholderColor { get; set; }

		// @property (nonatomic, strong) UIFont * placeholderFont;
		[Export ("placeholderFont")]
		UIFont PlaceholderFont { get; set; }

		// @property (nonatomic, strong) UIColor * helpTextColor;
		[Export ("helpTextColor")]
		UIColor HelpTextColor { get; set; }

		// @property (nonatomic, strong) UIFont * helpTextFont;
		[Export ("helpTextFont")]
		UIFont HelpTextFont { get; set; }

		// @property (nonatomic, strong) UIColor * affixColor;
		[Export ("affixColor")]
		UIColor AffixColor { get; set; }

		// @property (nonatomic, strong) UIFont * affixFont;
		[Export ("affixFont")]
		UIFont AffixFont { get; set; }

		// @property (nonatomic, strong) UIColor * cursorColor;
		[Export ("cursorColor")]
		UIColor CursorColor { get; set; }

		// @property (readwrite, copy, nonatomic) UIEdgeInsets layoutMargins;
		[Export ("layoutMargins")]
		UIEdgeInsets BoxPadding { get; set; }

		// @property (nonatomic) DXIconMode clearIconVisibility;
		[Export ("clearIconVisibility")]
		DXIconMode ClearIconVisibility { get; set; }

		// @property (nonatomic) BOOL showErrorIcon;
		[Export ("showErrorIcon")]
		bool ShowErrorIcon { get; set; }

		// @property (nonatomic) CGFloat iconSpacing;
		[Export ("iconSpacing")]
		nfloat IconSpacing { get; set; }

		// @property (nonatomic) CGFloat iconIndent;
		[Export ("iconIndent")]
		nfloat IconIndent { get; set; }

		// @property (nonatomic) DXVerticalAlignment iconAlignment;
		[Export ("iconAlignment")]
		DXVerticalAlignment IconVerticalAlignment { get; set; }

		/// <summary>
		/// Read-only attributed form of what the field shows; may be null.
		/// </summary>
		[NullAllowed, Export ("displayText")]
		NSAttributedString DisplayText { get; }

		/// <summary>
		/// A native-sized integer. It only caps input when LimitTextByMaxCharacterCount is true.
		/// </summary>
		[Export ("maxCharacterCount")]
		nint MaxCharacterCount { get; set; }

		/// <summary>
		/// Weak, so the control never keeps its delegate alive. The .NET side must hold its own
		/// reference, or the delegate can be collected while still assigned.
		/// </summary>
		[NullAllowed, Export ("delegate", ArgumentSemantic.Weak)]
		NSObject WeakDelegate { get; set; }

		/// <summary>
		/// Typed view over WeakDelegate; both read and write the same native weak slot. An object
		/// set through WeakDelegate that is not a TextEditDelegate reads back here as null.
		/// </summary>
		[Wrap ("WeakDelegate")]
		[NullAllowed]
		TextEditDelegate Delegate { get; set; }

		/// <summary>
		/// Spacing between the prefix or suffix and the text.
		/// </summary>
		[Export ("affixIndent")]
		nfloat AffixIndent { get; set; }

		/// <summary>
		/// May be null to show no label.
		/// </summary>
		[NullAllowed, Export ("labelText")]
		string LabelText { get; set; }

		/// <summary>
		/// The editable value. It is separate from DisplayText, which carries formatting.
		/// </summary>
		[NullAllowed, Export ("text")]
		string Text { get; set; }

		/// <summary>
		/// Shown only while Text is empty.
		/// </summary>
		[NullAllowed, Export ("placeholderText")]
		string PlaceholderText { get; set; }

		/// <summary>
		/// Affix text drawn before the value and styled by AffixFont and AffixColor.
		/// </summary>
		[NullAllowed, Export ("prefixText")]
		string PrefixText { get; set; }

		/// <summary>
		/// Affix text drawn after the value.
		/// </summary>
		[NullAllowed, Export ("suffixText")]
		string SuffixText { get; set; }

		/// <summary>
		/// Text shown in the bottom line below the box.
		/// </summary>
		[NullAllowed, Export ("helpText")]
		string HelpText { get; set; }

		/// <summary>
		/// Bottom-line text used for the error state set by HasError.
		/// </summary>
		[NullAllowed, Export ("errorText")]
		string ErrorText { get; set; }

		/// <summary>
		/// Get-only: configure the returned settings object in place rather than replacing it.
		/// Whether the icon is drawn is set by ShowLeadingIcon.
		/// </summary>
		[NullAllowed, Export ("leadingIcon")]
		DXIconSettings LeadingIcon { get; }

		/// <summary>
		/// Get-only like LeadingIcon; its visibility follows ShowTrailingIcon.
		/// </summary>
		[NullAllowed, Export ("trailingIcon")]
		DXIconSettings TrailingIcon { get; }

		/// <summary>
		/// Shape rule for the corners, alongside the individual corner radius properties.
		/// </summary>
		[Export ("cornerMode")]
		DXCornerMode CornerMode { get; set; }

		/// <summary>
		/// Border style of the box.
		/// </summary>
		[Export ("borderMode")]
		DXBorderMode BorderMode { get; set; }

		/// <summary>
		/// Controls whether LeadingIcon is shown.
		/// </summary>
		[Export ("showLeadingIcon")]
		bool ShowLeadingIcon { get; set; }

		/// <summary>
		/// Controls whether TrailingIcon is shown.
		/// </summary>
		[Export ("showTrailingIcon")]
		bool ShowTrailingIcon { get; set; }

		/// <summary>
		/// Vertical placement of the text within the box.
		/// </summary>
		[Export ("textVerticalAlignment")]
		DXVerticalAlignment TextVerticalAlignment { get; set; }

		/// <summary>
		/// Bound to the native "font" selector but named TextFont on the .NET side.
		/// </summary>
		[Export ("font")]
		UIFont TextFont { get; set; }

		/// <summary>
		/// Color of the entered text while the control is enabled.
		/// </summary>
		[Export ("textColor")]
		UIColor TextColor { get; set; }

		/// <summary>
		/// Typed as NSString, so pass one of the UITextContentType constants rather than a .NET
		/// string literal.
		/// </summary>
		[Export ("textContentType")]
		NSString TextContentType { get; set; }

		/// <summary>
		/// Keeps the label above the box instead of inside it.
		/// </summary>
		[Export ("labelAlwaysOnTop")]
		bool LabelAlwaysOnTop { get; set; }

		/// <summary>
		/// Reserves space for the help or error line even when it is empty, so the height stays
		/// stable.
		/// </summary>
		[Export ("reserveBottomTextLine")]
		bool ReserveBottomTextLine { get; set; }

		/// <summary>
		/// Puts the field into its error state, which is separate from setting ErrorText.
		/// </summary>
		[Export ("hasError")]
		bool HasError { get; set; }

		/// <summary>
		/// Turns animated state transitions on or off.
		/// </summary>
		[Export ("allowAnimation")]
		bool AllowAnimation { get; set; }

		/// <summary>
		/// Casing rule applied to entered text.
		/// </summary>
		[Export ("characterCasing")]
		DXCharacterCasing CharacterCasing { get; set; }

		/// <summary>
		/// Turns MaxCharacterCount into an input limit.
		/// </summary>
		[Export ("limitTextByMaxCharacterCount")]
		bool LimitTextByMaxCharacterCount { get; set; }

		/// <summary>
		/// Exposed as a plain method on the native control.
		/// </summary>
		[Export ("createIcons")]
		void CreateIcons();

		/// <summary>
		/// The argument should be one of this control's own icon settings objects, such as
		/// LeadingIcon, TrailingIcon, ClearIcon or ErrorIcon.
		/// </summary>
		[Export ("tapOnIcon:")]
		void TapOnIcon (DXIconSettings iconToTap);

		/// <summary>
		/// Unlike SetTextSelection, the NSRange is a location plus a length. For example, location
		/// 2 and length 3 replaces the characters at offsets 2 to 4 with the given text.
		/// </summary>
		[Export ("replaceActualTextWith:inRange:")]
		void ReplaceActualTextInRange (string text, NSRange range);

		/// <summary>
		/// Takes a start and an end position, not a start and a length. For example, (2, 5) selects
		/// the characters between offsets 2 and 5.
		/// </summary>
		[Export ("setTextSelection:withEndLocation:")]
		void SetTextSelection (nint startPosition, nint endPosition);

		/// <summary>
		/// The position is a native-sized character offset.
		/// </summary>
		[Export ("setCursorPosition:")]
		void SetCursorPosition (nint cursorPosition);

		// @property (nonatomic) BOOL enablesReturnKeyAutomatically;
		[Export ("enablesReturnKeyAutomatically")]
		bool EnablesReturnKeyAutomatically { get; set; }

		// @property (nonatomic) BOOL isSpellCheckEnabled;
		[Export ("isSpellCheckEnabled")]
		bool IsSpellCheckEnabled { get; set; }

		// @property (nonatomic, getter = isSecureTextEntry) BOOL secureTextEntry;
		[Export ("secureTextEntry")]
		bool SecureTextEntry { [Bind ("isSecureTextEntry")] get; set; }

		// @property (nonatomic) UITextSpellCheckingType spellCheckingType;
		[Export ("spellCheckingType", ArgumentSemantic.Assign)]
		UITextSpellCheckingType SpellCheckingType { get; set; }

		// @property (nonatomic) UITextAutocorrectionType autocorrectionType;
		[Export ("autocorrectionType", ArgumentSemantic.Assign)]
		UITextAutocorrectionType AutocorrectionType { get; set; }

		// @property (nonatomic) UITextAutocapitalizationType autocapitalizationType;
		[Export ("autocapitalizationType", ArgumentSemantic.Assign)]
		UITextAutocapitalizationType AutocapitalizationType { get; set; }

		// @property (nonatomic) UIKeyboardType keyboardType;
		[Export ("keyboardType", ArgumentSemantic.Assign)]
		UIKeyboardType KeyboardType { get; set; }

		// @property (nonatomic) UIKeyboardAppearance keyboardAppearance;
		[Export ("keyboardAppearance", ArgumentSemantic.Assign)]
		UIKeyboardAppearance KeyboardAppearance { get; set; }

		// @property (nonatomic) UIReturnKeyType returnKeyType;
		[Export ("returnKeyType", ArgumentSemantic.Assign)]
		UIReturnKeyType ReturnKeyType { get; set; }

		// @property (nonatomic) UITextInlinePredictionType inlinePredictionType;
		[Export ("inlinePredictionType", ArgumentSemantic.UnsafeUnretained)]
		[iOS (17, 0), MacCatalyst (17, 0), TV (17, 0)]
		UITextInlinePredictionType InlinePredictionType { get; set; }

		/// <summary>
		/// Get-only; the Layout object belongs to the control.
		/// </summary>
		[Export ("layout")]
		Layout Layout { get; }

		// @property (nonatomic) UITextMathExpressionCompletionType mathExpressionCompletionType;
		[Export ("mathExpressionCompletionType", ArgumentSemantic.UnsafeUnretained)]
		[iOS (18, 0), MacCatalyst (18, 0), TV (18, 0)]
		UITextMathExpressionCompletionType MathExpressionCompletionType { get; set; }

		// @property (nonatomic) UITextSmartDashesType smartDashesType;
		[Export ("smartDashesType", ArgumentSemantic.Assign)]
		[iOS (11, 0), MacCatalyst (13, 1), TV (11, 0)]
		UITextSmartDashesType SmartDashesType { get; set; }

		// @property (nonatomic) UITextSmartQuotesType smartQuotesType;
		[Export ("smartQuotesType", ArgumentSemantic.Assign)]
		[iOS (11, 0), MacCatalyst (13, 1), TV (11, 0)]
		UITextSmartQuotesType SmartQuotesType { get; set; }

		// @property (nonatomic) UITextSmartInsertDeleteType smartInsertDeleteType;
		[Export ("smartInsertDeleteType", ArgumentSemantic.Assign)]
		[iOS (11, 0), MacCatalyst (13, 1), TV (11, 0)]
		UITextSmartInsertDeleteType SmartInsertDeleteType { get; set; }

		/// <summary>
		/// Restricted to iOS and Mac Catalyst 18.0 and not available on tvOS. Callers on older
		/// targets must guard the call with an OS version check, or the platform analyzer warns.
		/// UnsafeUnretained only reflects the native assign semantics, since the value is a plain
		/// enum.
		/// </summary>
		[Export ("writingToolsBehavior", ArgumentSemantic.UnsafeUnretained)]
		[SupportedOSPlatform("ios18.0")]
		[SupportedOSPlatform("maccatalyst18.0")]
		[UnsupportedOSPlatform("tvos")]
		UIWritingToolsBehavior WritingToolsBehavior { get; set; }

		/// <summary>
		/// Same platform rules as WritingToolsBehavior; the value is a flags enum passed by value.
		/// </summary>
		[Export ("allowedWritingToolsResultOptions", ArgumentSemantic.UnsafeUnretained)]
		[SupportedOSPlatform("ios18.0")]
		[SupportedOSPlatform("maccatalyst18.0")]
		[UnsupportedOSPlatform("tvos")]
		UIWritingToolsResultOptions AllowedWritingToolsResultOptions { get; set; }
	}
}
