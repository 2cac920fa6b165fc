// Stand-in for Microsoft.Maui.Platform.KeyboardExtensions (MAUI iOS): sets a text input's traits
// (capitalization, autocorrection, spell checking, keyboard type) from a MAUI Keyboard, and the
// return key from a MAUI ReturnType.
using Microsoft.Maui;
using UIKit;

namespace Microsoft.Maui.Platform {
	public static class KeyboardExtensions {
		public static UIReturnKeyType ToUIReturnKeyType (this ReturnType returnType) => returnType switch {
			ReturnType.Go => UIReturnKeyType.Go,
			ReturnType.Next => UIReturnKeyType.Next,
			ReturnType.Send => UIReturnKeyType.Send,
			ReturnType.Search => UIReturnKeyType.Search,
			ReturnType.Done => UIReturnKeyType.Done,
			_ => UIReturnKeyType.Default,
		};

		public static void ApplyKeyboard (this IUITextInputTraits textInput, Keyboard keyboard)
		{
			textInput.AutocapitalizationType = UITextAutocapitalizationType.None;
			textInput.AutocorrectionType = UITextAutocorrectionType.No;
			textInput.SpellCheckingType = UITextSpellCheckingType.No;
			textInput.KeyboardType = UIKeyboardType.Default;
			if (keyboard == Keyboard.Default || keyboard == null) {
				textInput.AutocapitalizationType = UITextAutocapitalizationType.Sentences;
				textInput.AutocorrectionType = UITextAutocorrectionType.Default;
				textInput.SpellCheckingType = UITextSpellCheckingType.Default;
			} else if (keyboard == Keyboard.Chat) {
				textInput.AutocapitalizationType = UITextAutocapitalizationType.Sentences;
				textInput.AutocorrectionType = UITextAutocorrectionType.Yes;
			} else if (keyboard == Keyboard.Email) {
				textInput.KeyboardType = UIKeyboardType.EmailAddress;
			} else if (keyboard == Keyboard.Numeric) {
				textInput.KeyboardType = UIKeyboardType.DecimalPad;
			} else if (keyboard == Keyboard.Telephone) {
				textInput.KeyboardType = UIKeyboardType.PhonePad;
			} else if (keyboard == Keyboard.Text) {
				textInput.AutocapitalizationType = UITextAutocapitalizationType.Sentences;
				textInput.AutocorrectionType = UITextAutocorrectionType.Yes;
				textInput.SpellCheckingType = UITextSpellCheckingType.Yes;
			} else if (keyboard == Keyboard.Url) {
				textInput.KeyboardType = UIKeyboardType.Url;
			} else if (keyboard is CustomKeyboard custom) {
				var flags = custom.Flags;
				if ((flags & KeyboardFlags.CapitalizeSentence) != 0)
					textInput.AutocapitalizationType = UITextAutocapitalizationType.Sentences;
				else if ((flags & KeyboardFlags.CapitalizeWord) != 0)
					textInput.AutocapitalizationType = UITextAutocapitalizationType.Words;
				else if ((flags & KeyboardFlags.CapitalizeCharacter) != 0)
					textInput.AutocapitalizationType = UITextAutocapitalizationType.AllCharacters;
				if ((flags & KeyboardFlags.Suggestions) != 0)
					textInput.AutocorrectionType = UITextAutocorrectionType.Yes;
				if ((flags & KeyboardFlags.Spellcheck) != 0)
					textInput.SpellCheckingType = UITextSpellCheckingType.Yes;
			}
		}
	}
}
