/*
 * Eases in by squaring the normalized time, so 0.5 becomes 0.25 and 1 stays 1.
 */
namespace DevExpress.Maui.Core {
	public class QuadraticEasingFunction : EasingFunctionBase {
		public QuadraticEasingFunction() { }
		public QuadraticEasingFunction(EasingMode easingMode) : base(easingMode) { }
		protected override double EaseInCore(double normalizedTime) => normalizedTime * normalizedTime;
	}
}
