// Stand-in for UIKit.UIColor (iOS SDK): an sRGB color with alpha.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIColor", true)]
	public class UIColor : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIColor");

		readonly nfloat red, green, blue, alpha;

		protected UIColor (NSObjectFlag t) : base (t) { }
		protected internal UIColor (NativeHandle handle) : base (handle) { alpha = 1; }

		public UIColor (nfloat red, nfloat green, nfloat blue, nfloat alpha) : base (NSObjectFlag.Empty)
		{
			// Each component is clamped to 0...1 here, whereas UIKit keeps values outside that
			// range as extended sRGB.
			this.red = Clamp (red);
			this.green = Clamp (green);
			this.blue = Clamp (blue);
			this.alpha = Clamp (alpha);
			InitializeHandle (NativeHandle.Zero, "initWithRed:green:blue:alpha:");
		}

		public UIColor (nfloat white, nfloat alpha) : this (white, white, white, alpha) { }

		public UIColor (CGColor color) : this (color.Components [0], color.Components [1], color.Components [2], color.Alpha) { }

		static nfloat Clamp (nfloat v) => v < 0 ? 0 : v > 1 ? 1 : v;

		public override NativeHandle ClassHandle => class_ptr;

		public static UIColor FromRGBA (nfloat red, nfloat green, nfloat blue, nfloat alpha) => new UIColor (red, green, blue, alpha);
		public static UIColor FromRGB (nfloat red, nfloat green, nfloat blue) => new UIColor (red, green, blue, 1);
		public static UIColor FromRGBA (byte red, byte green, byte blue, byte alpha) => new UIColor (red / 255f, green / 255f, blue / 255f, alpha / 255f);
		public static UIColor FromRGB (byte red, byte green, byte blue) => FromRGBA (red, green, blue, (byte) 255);
		public static UIColor FromRGBA (int red, int green, int blue, int alpha) => new UIColor (red / 255f, green / 255f, blue / 255f, alpha / 255f);
		public static UIColor FromRGB (int red, int green, int blue) => FromRGBA (red, green, blue, 255);
		public static UIColor FromWhiteAlpha (nfloat white, nfloat alpha) => new UIColor (white, alpha);
		public static UIColor FromCGColor (CGColor color) => color is null ? null : new UIColor (color);
		/// <summary>
		/// The values are stored as sRGB unchanged; UIKit converts them from the Display P3 space.
		/// </summary>
		public static UIColor FromDisplayP3 (nfloat red, nfloat green, nfloat blue, nfloat alpha) => new UIColor (red, green, blue, alpha);

		/// <summary>Hue, saturation and brightness in 0...1, as UIKit takes them.</summary>
		public static UIColor FromHSBA (nfloat hue, nfloat saturation, nfloat brightness, nfloat alpha)
		{
			double h = (double) hue * 6, s = (double) saturation, v = (double) brightness;
			int i = (int) Math.Floor (h) % 6;
			double f = h - Math.Floor (h), p = v * (1 - s), q = v * (1 - f * s), t = v * (1 - (1 - f) * s);
			var (r, g, b) = i switch {
				0 => (v, t, p), 1 => (q, v, p), 2 => (p, v, t), 3 => (p, q, v), 4 => (t, p, v), _ => (v, p, q)
			};
			return new UIColor ((nfloat) r, (nfloat) g, (nfloat) b, alpha);
		}
		public static UIColor FromHSB (nfloat hue, nfloat saturation, nfloat brightness) => FromHSBA (hue, saturation, brightness, 1);

		public void GetRGBA (out nfloat red, out nfloat green, out nfloat blue, out nfloat alpha)
		{
			red = this.red;
			green = this.green;
			blue = this.blue;
			alpha = this.alpha;
		}

		public bool GetWhite (out nfloat white, out nfloat alpha)
		{
			white = (red + green + blue) / 3;
			alpha = this.alpha;
			return true;
		}

		public UIColor ColorWithAlpha (nfloat alpha) => new UIColor (red, green, blue, alpha);

		public CGColor CGColor => new CGColor (red, green, blue, alpha);

		/// <summary>
		/// These do nothing here; UIKit sets the fill, stroke or both colors of the current
		/// graphics context.
		/// </summary>
		public virtual void SetFill () { }
		public virtual void SetStroke () { }
		public virtual void SetColor () { }

		public static UIColor Clear => new UIColor (0, 0, 0, 0);
		public static UIColor Black => new UIColor (0, 0, 0, 1);
		public static UIColor White => new UIColor (1, 1, 1, 1);
		public static UIColor DarkGray => new UIColor ((nfloat) (1.0 / 3), 1);
		public static UIColor Gray => new UIColor ((nfloat) 0.5, 1);
		public static UIColor LightGray => new UIColor ((nfloat) (2.0 / 3), 1);
		public static UIColor Red => new UIColor (1, 0, 0, 1);
		public static UIColor Green => new UIColor (0, 1, 0, 1);
		public static UIColor Blue => new UIColor (0, 0, 1, 1);
		public static UIColor Cyan => new UIColor (0, 1, 1, 1);
		public static UIColor Yellow => new UIColor (1, 1, 0, 1);
		public static UIColor Magenta => new UIColor (1, 0, 1, 1);
		public static UIColor Orange => new UIColor (1, (nfloat) 0.5, 0, 1);
		public static UIColor Purple => new UIColor ((nfloat) 0.5, 0, (nfloat) 0.5, 1);
		public static UIColor Brown => new UIColor ((nfloat) 0.6, (nfloat) 0.4, (nfloat) 0.2, 1);
		public static UIColor SystemBlue => FromRGB (0, 122, 255);
		public static UIColor SystemRed => FromRGB (255, 59, 48);
		public static UIColor SystemGreen => FromRGB (52, 199, 89);
		public static UIColor SystemGray => FromRGB (142, 142, 147);
		/// <summary>
		/// System colors here are fixed light-mode values; UIKit's dynamic colors change with the
		/// interface style, for example to black backgrounds in dark mode.
		/// </summary>
		public static UIColor SystemBackground => White;
		public static UIColor SecondarySystemBackground => FromRGB (242, 242, 247);
		public static UIColor Label => Black;
		public static UIColor SecondaryLabel => FromRGBA (60, 60, 67, 153);
		public static UIColor PlaceholderText => FromRGBA (60, 60, 67, 76);
		public static UIColor Separator => FromRGBA (60, 60, 67, 73);
		public static UIColor Link => SystemBlue;
		public static UIColor SystemGroupedBackground => FromRGB (242, 242, 247);
		public static UIColor OpaqueSeparator => FromRGB (198, 198, 200);
		public static UIColor SystemGray5 => FromRGB (229, 229, 234);
		public static UIColor SystemFill => FromRGBA (120, 120, 128, 51);

		public override bool Equals (object obj) => obj is UIColor c && c.red == red && c.green == green && c.blue == blue && c.alpha == alpha;
		public override int GetHashCode () => HashCode.Combine (red, green, blue, alpha);
		public override string Description => $"UIExtendedSRGBColorSpace {red} {green} {blue} {alpha}";
	}
}
