using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	/// <summary>
	/// Center is 1 and End is 2 by position.
	/// </summary>
	[Native]
	public enum DXAlignment : long {
		Start = 0L,
		Center,
		End,
		// The names the MAUI editors use for the same alignments.
		Left = Start,
		Right = End
	}
}
