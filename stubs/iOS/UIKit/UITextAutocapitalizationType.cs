// Stand-in for UIKit.UITextAutocapitalizationType (iOS SDK).
namespace UIKit {
	public enum UITextAutocapitalizationType : long {
		None = 0,
		Words = 1,
		Sentences = 2,
		AllCharacters = 3,
	}
}
