/*
 * A XAML markup extension and a static helper that supply a default font size. Each picks a value
 * by platform, where iOS takes one branch and every other platform takes the Android branch, and
 * then by whether the device idiom is tablet. Every constant here is 16, so both return 16 on any
 * device. The two edit-form subclasses override the per-platform values and skip the idiom check.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;

namespace DevExpress.Maui.DataGrid.Internal {
	public class FontSizeDefaultValueExtension : IMarkupExtension {
		protected const double AndroidDefaultPhoneFontSize = 16d;
		protected const double AndroidDefaultTabletFontSize = 16d;
		protected const double IOSDefaultPhoneFontSize = 16d;
		protected const double IOSDefaultTabletFontSize = 16d;
		/// <summary>
		/// XAML calls this when it resolves the extension. The virtual properties let subclasses
		/// replace the per-platform value without changing the platform test.
		/// </summary>
		public object ProvideValue(IServiceProvider serviceProvider) 
			=> DeviceInfo.Current.Platform == DevicePlatform.iOS ? IOSFontSize : AndroidFontSize;
		protected virtual object IOSFontSize => IsTablet ? IOSDefaultTabletFontSize : IOSDefaultPhoneFontSize;
		protected virtual object AndroidFontSize => IsTablet ? AndroidDefaultTabletFontSize : AndroidDefaultPhoneFontSize;

		bool IsTablet => DeviceInfo.Idiom == DeviceIdiom.Tablet;
	}
	public static class FontSizeDefaultValue {
		static readonly double AndroidDefaultPhoneFontSize = 16d;
		static readonly double AndroidDefaultTabletFontSize = 16d;
		static readonly double IOSDefaultPhoneFontSize = 16d;
		static readonly double IOSDefaultTabletFontSize = 16d;
		/// <summary>
		/// The chosen double is boxed as object, turned into text and parsed back to a double. For
		/// the constants here that gives 16.
		/// </summary>
		public static double Value() => double.Parse((DeviceInfo.Current.Platform == DevicePlatform.iOS ? IOSFontSize : AndroidFontSize).ToString());
		static object IOSFontSize => IsTablet ? IOSDefaultTabletFontSize : IOSDefaultPhoneFontSize;
		static object AndroidFontSize => IsTablet ? AndroidDefaultTabletFontSize : AndroidDefaultPhoneFontSize;
		static bool IsTablet => DeviceInfo.Idiom == DeviceIdiom.Tablet;
	}
	public class EditFormFontSizeDefaultValueExtension : FontSizeDefaultValueExtension {
		/// <summary>
		/// Returns a fixed value, so the tablet check in the base class plays no part for this
		/// extension.
		/// </summary>
		protected override object IOSFontSize => 16d;
		protected override object AndroidFontSize => 16d;
	}
	public class EditFormErrorFontSizeDefaultValueExtension : FontSizeDefaultValueExtension {
		protected override object IOSFontSize => 16d;
		protected override object AndroidFontSize => 16d;
	}
}
