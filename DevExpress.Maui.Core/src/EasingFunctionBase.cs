namespace DevExpress.Maui.Core {
	/// <summary>
	/// An easing curve: EaseInCore describes the "in" curve on 0..1, and EasingMode mirrors it
	/// for "out" and joins both halves for "in-out". Ease(0) is 0 and Ease(1) is 1.
	/// </summary>
	public abstract class EasingFunctionBase {
		public EasingMode EasingMode { get; set; } = EasingMode.Out;
		protected EasingFunctionBase() { }
		protected EasingFunctionBase(EasingMode easingMode) {
			EasingMode = easingMode;
		}
		public double Ease(double normalizedTime) {
			switch(EasingMode) {
				case EasingMode.In:
					return EaseInCore(normalizedTime);
				case EasingMode.Out:
					return 1 - EaseInCore(1 - normalizedTime);
				default:
					return normalizedTime < 0.5
						? EaseInCore(normalizedTime * 2) / 2
						: 1 - EaseInCore((1 - normalizedTime) * 2) / 2;
			}
		}
		protected abstract double EaseInCore(double normalizedTime);
	}
}
