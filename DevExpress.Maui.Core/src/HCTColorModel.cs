using System;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// A colour as hue, chroma and tone. Tone is the CIE L* lightness (0 black, 100 white); hue
	/// and chroma are the CIE LCh angle and colourfulness. A tone with the same hue and chroma is
	/// found by lowering the chroma until the colour fits in sRGB.
	/// </summary>
	public struct HCTColorModel {
		public double Hue { get; }
		public double Chroma { get; }
		public double Tone { get; }
		public HCTColorModel(double hue, double chroma, double tone) {
			Hue = ((hue % 360) + 360) % 360;
			Chroma = Math.Max(0, chroma);
			Tone = Math.Clamp(tone, 0, 100);
		}
		public static HCTColorModel FromColor(Color color) {
			double r = Linearize(color.Red), g = Linearize(color.Green), b = Linearize(color.Blue);
			double x = 0.4124564 * r + 0.3575761 * g + 0.1804375 * b;
			double y = 0.2126729 * r + 0.7151522 * g + 0.0721750 * b;
			double z = 0.0193339 * r + 0.1191920 * g + 0.9503041 * b;
			double fx = LabF(x / 0.95047), fy = LabF(y), fz = LabF(z / 1.08883);
			double l = 116 * fy - 16, a = 500 * (fx - fy), bb = 200 * (fy - fz);
			return new HCTColorModel(Math.Atan2(bb, a) * 180 / Math.PI, Math.Sqrt(a * a + bb * bb), l);
		}
		public HCTColorModel WithTone(double tone) => new HCTColorModel(Hue, Chroma, tone);
		public HCTColorModel WithChroma(double chroma) => new HCTColorModel(Hue, chroma, Tone);
		/// <summary>
		/// The sRGB colour of this hue and tone with the largest chroma up to Chroma.
		/// </summary>
		public Color ToColor() {
			if(Tone <= 0)
				return Colors.Black;
			if(Tone >= 100)
				return Colors.White;
			double lo = 0, hi = Chroma;
			if(TryToRgb(hi, out var rgb))
				return rgb;
			TryToRgb(0, out rgb);
			for(int i = 0; i < 24; i++) {
				double mid = (lo + hi) / 2;
				if(TryToRgb(mid, out var c)) {
					lo = mid;
					rgb = c;
				} else
					hi = mid;
			}
			return rgb;
		}
		bool TryToRgb(double chroma, out Color color) {
			double h = Hue * Math.PI / 180;
			double a = Math.Cos(h) * chroma, b = Math.Sin(h) * chroma;
			double fy = (Tone + 16) / 116, fx = fy + a / 500, fz = fy - b / 200;
			double x = 0.95047 * LabFInv(fx), y = LabFInv(fy), z = 1.08883 * LabFInv(fz);
			double r = 3.2404542 * x - 1.5371385 * y - 0.4985314 * z;
			double g = -0.9692660 * x + 1.8760108 * y + 0.0415560 * z;
			double bl = 0.0556434 * x - 0.2040259 * y + 1.0572252 * z;
			const double eps = 1e-4;
			bool inGamut = r >= -eps && r <= 1 + eps && g >= -eps && g <= 1 + eps && bl >= -eps && bl <= 1 + eps;
			color = new Color((float)Delinearize(r), (float)Delinearize(g), (float)Delinearize(bl));
			return inGamut;
		}
		static double Linearize(double c) => c <= 0.04045 ? c / 12.92 : Math.Pow((c + 0.055) / 1.055, 2.4);
		static double Delinearize(double c) {
			c = Math.Clamp(c, 0, 1);
			return c <= 0.0031308 ? c * 12.92 : 1.055 * Math.Pow(c, 1 / 2.4) - 0.055;
		}
		static double LabF(double t) => t > 216.0 / 24389 ? Math.Cbrt(t) : (24389.0 / 27 * t + 16) / 116;
		static double LabFInv(double t) => t * t * t > 216.0 / 24389 ? t * t * t : (116 * t - 16) / (24389.0 / 27);
	}
}
