using System;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// A colour theme built from one seed colour. Scheme follows the current light or dark mode
	/// (ThemeManager.IsLightTheme); each mode's scheme is built once, on first use.
	/// </summary>
	public class Theme {
		static readonly Color[] SeedColors = {
			Color.FromArgb("#6750A4"), Color.FromArgb("#7F3FBF"), Color.FromArgb("#00658F"), Color.FromArgb("#0061A4"),
			Color.FromArgb("#006A60"), Color.FromArgb("#386A20"), Color.FromArgb("#4C662B"), Color.FromArgb("#8B5000"), Color.FromArgb("#BA1A1A"),
		};
		ColorScheme light, dark;
		public Color SeedColor { get; }
		public Theme(ThemeSeedColor seedColor) : this(SeedColors[(int)seedColor]) { }
		public Theme(Color seedColor) {
			SeedColor = seedColor ?? throw new ArgumentNullException(nameof(seedColor));
		}
		public ColorScheme Scheme => GetScheme(ThemeManager.IsLightTheme);
		public ColorScheme GetScheme(bool isLight) {
			if(isLight)
				return light ??= new ColorScheme(HCTColorModel.FromColor(SeedColor), true);
			return dark ??= new ColorScheme(HCTColorModel.FromColor(SeedColor), false);
		}
	}
}
