// Stand-in for UIKit.IUITextInputTraits (iOS SDK): the text input traits protocol. Its members are
// optional: an adopter that does not implement one keeps the default.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Protocol (Name = "UITextInputTraits")]
	public interface IUITextInputTraits : INativeObject, IDisposable {
		UITextAutocapitalizationType AutocapitalizationType { get => UITextAutocapitalizationType.Sentences; set { } }
		UITextAutocorrectionType AutocorrectionType { get => UITextAutocorrectionType.Default; set { } }
		UITextSpellCheckingType SpellCheckingType { get => UITextSpellCheckingType.Default; set { } }
		UIKeyboardType KeyboardType { get => UIKeyboardType.Default; set { } }
		UIKeyboardAppearance KeyboardAppearance { get => UIKeyboardAppearance.Default; set { } }
		UIReturnKeyType ReturnKeyType { get => UIReturnKeyType.Default; set { } }
		bool EnablesReturnKeyAutomatically { get => false; set { } }
		bool SecureTextEntry { get => false; set { } }
		NSString TextContentType { get => null; set { } }
		UITextInputPasswordRules PasswordRules { get => null; set { } }
		UITextSmartQuotesType SmartQuotesType { get => UITextSmartQuotesType.Default; set { } }
		UITextSmartDashesType SmartDashesType { get => UITextSmartDashesType.Default; set { } }
		UITextSmartInsertDeleteType SmartInsertDeleteType { get => UITextSmartInsertDeleteType.Default; set { } }
	}
}
