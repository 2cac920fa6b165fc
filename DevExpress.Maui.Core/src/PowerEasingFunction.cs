namespace DevExpress.Maui.Core {
	/// <summary>
	/// t raised to Power (2 by default).
	/// </summary>
	public class PowerEasingFunction : EasingFunctionBase {
		public double Power { get; set; } = 2;
		public PowerEasingFunction() { }
		public PowerEasingFunction(EasingMode easingMode) : base(easingMode) { }
		protected override double EaseInCore(double normalizedTime) => System.Math.Pow(System.Math.Max(0, normalizedTime), Power);
	}
}
