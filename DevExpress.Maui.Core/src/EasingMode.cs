namespace DevExpress.Maui.Core {
	/// <summary>
	/// Which end of an animation the easing curve applies to.
	/// </summary>
	public enum EasingMode {
		In,
		Out,
		InOut,
		EaseIn = In,
		EaseOut = Out,
		EaseInOut = InOut,
	}
}
