/*
 * Eases in by cubing normalized time, so 0.5 gives 0.125; the base class applies the easing mode.
 */
namespace DevExpress.Maui.Core {
	public class CubicEasingFunction : EasingFunctionBase {
		public CubicEasingFunction() { }
		public CubicEasingFunction(EasingMode easingMode) : base(easingMode) { }
		protected override double EaseInCore(double normalizedTime) => normalizedTime * normalizedTime * normalizedTime;
	}
}
