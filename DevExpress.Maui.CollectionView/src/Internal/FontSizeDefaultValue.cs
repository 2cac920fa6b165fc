/*
 * Supplies a default font size chosen by platform and by whether the device is a tablet, both as a
 * XAML markup extension and as a static helper. Any platform other than iOS takes the Android
 * values. All four constants are 16 in both classes, so the result is 16 on every platform and
 * device kind.
 */
using System;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;

namespace DevExpress.Maui.CollectionView.Internal {
	public class FontSizeDefaultValueExtension : IMarkupExtension {
		protected const double AndroidDefaultPhoneFontSize = 16;
		protected const double AndroidDefaultTabletFontSize = 16;
		protected const double IOSDefaultPhoneFontSize = 16;
		protected const double IOSDefaultTabletFontSize = 16;
		public object ProvideValue(IServiceProvider serviceProvider) {
			// The value is returned boxed as a double.
			return DeviceInfo.Current.Platform == DevicePlatform.iOS ? IOSFontSize : AndroidFontSize;
		}
		/// <summary>
		/// Virtual, so a subclass can supply other sizes per platform.
		/// </summary>
		protected virtual object IOSFontSize => IsTablet ? IOSDefaultTabletFontSize : IOSDefaultPhoneFontSize;
		protected virtual object AndroidFontSize => IsTablet ? AndroidDefaultTabletFontSize : AndroidDefaultPhoneFontSize;
		bool IsTablet => DeviceInfo.Idiom == DeviceIdiom.Tablet;
	}
	public static class FontSizeDefaultValue {
		static readonly double AndroidDefaultPhoneFontSize = 16;
		static readonly double AndroidDefaultTabletFontSize = 16;
		static readonly double IOSDefaultPhoneFontSize = 16;
		static readonly double IOSDefaultTabletFontSize = 16;

		public static double Value() {
			var fontSize = DeviceInfo.Current.Platform == DevicePlatform.iOS ? IOSFontSize : AndroidFontSize;
			// The boxed double is turned into text and parsed back into a double.
			return double.Parse(fontSize.ToString());
		}

		static object IOSFontSize => IsTablet ? IOSDefaultTabletFontSize : IOSDefaultPhoneFontSize;
		static object AndroidFontSize => IsTablet ? AndroidDefaultTabletFontSize : AndroidDefaultPhoneFontSize;
		static bool IsTablet => DeviceInfo.Idiom == DeviceIdiom.Tablet;
	}
}
