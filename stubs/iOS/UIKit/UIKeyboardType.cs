// Stand-in for UIKit.UIKeyboardType (iOS SDK).
namespace UIKit {
	/// <summary>
	/// Keyboard kinds, with UIKit's values.
	/// </summary>
	public enum UIKeyboardType : long {
		Default = 0,
		ASCIICapable = 1,
		NumbersAndPunctuation = 2,
		Url = 3,
		NumberPad = 4,
		PhonePad = 5,
		NamePhonePad = 6,
		EmailAddress = 7,
		DecimalPad = 8,
		Twitter = 9,
		WebSearch = 10,
		AsciiCapableNumberPad = 11,
	}
}
