/*
 * Snaps layout values to the physical pixel grid using DisplayHelper.Density, rounding up, to
 * nearest or down, and converts values to a pixel count. EnableDpiCorrection turns snapping off,
 * and the OnAndroid variants snap on every platform except iOS.
 */
using System;
namespace DevExpress.Maui.Core.Internal {
	public static class DpiHelper {
		public static bool EnableDpiCorrection { get; set; } = true;
		const double Small = 0.000001;
		public static double CeilByDpiOnAndroid(double x) {
			return !ON.iOS ? CeilByDpi(x) : x;
		}
		public static double RoundByDpiOnAndroid(double x) {
			return !ON.iOS ? RoundByDpi(x) : x;
		}
		public static double FloorByDpiOnAndroid(double x) {
			return !ON.iOS ? FloorByDpi(x) : x;
		}
		public static double CeilByDpi(double x) {
			if(!EnableDpiCorrection) return x;
			double rx = x * DisplayHelper.Density;
			if(rx % 1 == 0) return x;
			// Moves x by the pixel remainder, scaled back to units. At density 2.625, x=10 gives
			// rx=26.25, which rounds up to 27, so x becomes about 10.2857 before MinusSmall.
			x -= (rx - Math.Ceiling(rx)) / DisplayHelper.Density;
			return MinusSmall(x);
		}
		public static double RoundByDpi(double x) {
			if(!EnableDpiCorrection) return x;
			double rx = x * DisplayHelper.Density;
			if(rx % 1 == 0) return x;
			x -= (rx - Math.Round(rx)) / DisplayHelper.Density;
			return MinusSmall(x);
		}
		public static double FloorByDpi(double x) {
			if(!EnableDpiCorrection) return x;
			double rx = x * DisplayHelper.Density;
			if(rx % 1 == 0) return x;
			x -= (rx - Math.Floor(rx)) / DisplayHelper.Density;
			return MinusSmall(x);
		}
		/// <summary>
		/// A pixel fraction above 0.000001 rounds up and a smaller one truncates. At density 1.5,
		/// 10.1 gives 15.15 and returns 16.
		/// </summary>
		public static int ToPixels(double x) {
			double d = x * DisplayHelper.Density;
			if((d % 1) > Small) return (int)Math.Ceiling(d);
			return (int)d;
		}
		/// <summary>
		/// Trims 0.000001 from snapped values above 1 and leaves values of 1 or less unchanged.
		/// </summary>
		static double MinusSmall(double x) {
			return x <= 1 ? x : x - Small;
		}
	}
}
