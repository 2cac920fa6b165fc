using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Colour constants and ARGB conversions. Default, Empty and NullColor are the null colour,
	/// which MAUI reads as "not set".
	/// </summary>
	public static class DXColor {
		public static readonly Color Default = null;
		public static readonly Color Empty = null;
		public static readonly Color NullColor = null;
		public static Color Transparent => Colors.Transparent;
		public static Color Black => Colors.Black;
		public static Color White => Colors.White;
		public static Color LightGray => Colors.LightGray;
		public static Color Red => Colors.Red;
		public static Color FromArgb(int red, int green, int blue) {
			return FromArgb(255, red, green, blue);
		}
		public static Color FromArgb(int alpha, int red, int green, int blue) {
			return Color.FromRgba(red, green, blue, alpha);
		}
		public static Color FromArgb(int argb) {
			return FromArgb((argb >> 24) & 0xFF, (argb >> 16) & 0xFF, (argb >> 8) & 0xFF, argb & 0xFF);
		}
		/// <summary>
		/// Packs the colour as 0xAARRGGBB; the null colour gives 0.
		/// </summary>
		public static uint ToArgb(Color color) {
			if(color == null)
				return 0;
			color.ToRgba(out byte r, out byte g, out byte b, out byte a);
			return ((uint)a << 24) | ((uint)r << 16) | ((uint)g << 8) | b;
		}
	}
}
