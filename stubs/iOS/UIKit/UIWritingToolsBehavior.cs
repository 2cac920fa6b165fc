// Stand-in for UIKit.UIWritingToolsBehavior (iOS SDK).
namespace UIKit {
	public enum UIWritingToolsBehavior : long {
		None = -1,
		Default = 0,
		Complete = 1,
		Limited = 2,
	}
}
