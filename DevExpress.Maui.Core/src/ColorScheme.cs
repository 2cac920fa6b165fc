/*
 * Derives a full colour scheme from one seed colour given in HCT form. The constructor builds six
 * palettes by changing the chroma or the hue: primary, secondary, tertiary, neutral, neutral
 * variant and a fixed error palette. Each role then takes one palette at its light-mode tone or
 * its dark-mode tone, chosen by isLight.
 */
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// The colour roles of one theme in one mode (light or dark), each taken from a tone of the
	/// theme's tonal palettes.
	/// </summary>
	public class ColorScheme {
		public bool IsLight { get; }
		public Color Primary { get; }
		public Color OnPrimary { get; }
		public Color PrimaryContainer { get; }
		public Color OnPrimaryContainer { get; }
		public Color Secondary { get; }
		public Color OnSecondary { get; }
		public Color SecondaryContainer { get; }
		public Color OnSecondaryContainer { get; }
		public Color Tertiary { get; }
		public Color OnTertiary { get; }
		public Color Error { get; }
		public Color OnError { get; }
		public Color Background { get; }
		public Color OnBackground { get; }
		public Color Surface { get; }
		public Color OnSurface { get; }
		public Color OnSurfaceVariant { get; }
		public Color SurfaceContainerLowest { get; }
		public Color SurfaceContainerLow { get; }
		public Color SurfaceContainer { get; }
		public Color SurfaceContainerHigh { get; }
		public Color SurfaceContainerHighest { get; }
		public Color InverseSurface { get; }
		public Color InverseOnSurface { get; }
		public Color InversePrimary { get; }
		public Color Outline { get; }
		public Color OutlineVariant { get; }
		public ColorScheme(HCTColorModel seed, bool isLight) {
			IsLight = isLight;
			// Primary keeps the seed's chroma but raises it to at least 48: a seed of chroma 30
			// gives 48, and one of 60 stays at 60.
			var p = seed.WithChroma(System.Math.Max(48, seed.Chroma));
			var s = seed.WithChroma(16);
			// Tertiary turns the seed hue by 60 at a fixed chroma of 24; every role below sets its
			// own tone.
			var t = new HCTColorModel(seed.Hue + 60, 24, 50);
			var n = seed.WithChroma(4);
			var nv = seed.WithChroma(8);
			var e = new HCTColorModel(25, 84, 50);
			// Picks the palette's light or dark tone: T(p, 40, 80) is primary at tone 40 in light
			// mode and at tone 80 in dark mode.
			Color T(HCTColorModel palette, double light, double dark) => palette.WithTone(isLight ? light : dark).ToColor();
			Primary = T(p, 40, 80);
			// Each On role sits at the far end of the tone range from its base, 100 against 40 in
			// light mode and 20 against 80 in dark mode.
			OnPrimary = T(p, 100, 20);
			PrimaryContainer = T(p, 90, 30);
			OnPrimaryContainer = T(p, 10, 90);
			InversePrimary = T(p, 80, 40);
			Secondary = T(s, 40, 80);
			OnSecondary = T(s, 100, 20);
			SecondaryContainer = T(s, 90, 30);
			OnSecondaryContainer = T(s, 10, 90);
			Tertiary = T(t, 40, 80);
			OnTertiary = T(t, 100, 20);
			Error = T(e, 40, 80);
			OnError = T(e, 100, 20);
			Background = T(n, 98, 6);
			OnBackground = T(n, 10, 90);
			Surface = T(n, 98, 6);
			OnSurface = T(n, 10, 90);
			OnSurfaceVariant = T(nv, 30, 80);
			SurfaceContainerLowest = T(n, 100, 4);
			SurfaceContainerLow = T(n, 96, 10);
			SurfaceContainer = T(n, 94, 12);
			SurfaceContainerHigh = T(n, 92, 17);
			SurfaceContainerHighest = T(n, 90, 22);
			InverseSurface = T(n, 20, 90);
			InverseOnSurface = T(n, 95, 20);
			Outline = T(nv, 50, 60);
			OutlineVariant = T(nv, 80, 30);
		}
	}
}
