/*
 * Converts a tab item length plus minimum and maximum widths into native tab size settings,
 * returning null when the length is default and both bounds are unset (-1 or NaN).
 */
namespace DevExpress.Maui.Controls.iOS.Internal {
	using System;
	using DevExpress.iOS.Navigation;

	static class NativeConverters {
		public static DXTabItemSizeSettings GetSize(TabItemLength xfSize, double minWidth, double maxWidth) {
			if(xfSize.IsDefault && (minWidth == -1 || Double.IsNaN(minWidth)) && (maxWidth == -1 || Double.IsNaN(maxWidth)))
				return null;
			DXTabItemSizeSettings result = null;
			if(!xfSize.IsDefault) {
				result = new DXTabItemSizeSettings();
				result.IsAuto = xfSize.IsAuto;
				result.IsStar = xfSize.IsStar;
				result.Width = xfSize.Value;
			}
			// A default length with a bound set still produces settings, using auto sizing.
			if(result == null) {
				result = new DXTabItemSizeSettings();
				result.IsAuto = true;
			}
			// A bound of -1 becomes 0 for the minimum and positive infinity for the maximum.
			result.MinWidth = minWidth != -1 ? minWidth : 0;
			result.MaxWidth = maxWidth != -1 ? maxWidth : Double.PositiveInfinity;
			return result;
		}
	}
}
