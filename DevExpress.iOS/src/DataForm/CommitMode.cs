using ObjCRuntime;

namespace DevExpress.iOS.DataForm {
	/// <summary>
	/// The explicit values 0 to 2 cross to native code unchanged, so renumbering changes the
	/// behavior selected.
	/// </summary>
	[Native]
	public enum CommitMode : long {
		Input = 0L,
		LostFocus = 1L,
		Manual = 2L,
		// The name the MAUI data form uses for the same mode.
		Manually = Manual
	}
}
