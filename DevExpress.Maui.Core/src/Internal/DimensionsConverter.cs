/*
 * Converts device-independent units to pixels using the main UIKit screen scale and truncates the
 * result, so 10.5 at scale 3 gives 31.
 */
namespace DevExpress.Maui.Core.Internal {
	public static class DimensionsConverter {
		public static int DipToPx(double dip) {
			float scale = 0f;
			scale = (float)UIKit.UIScreen.MainScreen.Scale;
			return (int)(dip * scale);
		}
	}
}
