/*
 * Base for XAML markup extensions that adds a helper for converting a value to a target type.
 */
using System;
using System.Text;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace DevExpress.Maui.Core.Internal {
	public abstract class MarkupExtensionBase : IMarkupExtension {
		protected static object Unset { get { return BindableProperty.UnsetValue; } }
		/// <summary>
		/// Unset passes through unchanged. A supplied converter runs with the current UI culture.
		/// Otherwise ConvertHelper converts the value, and any error it reports yields Unset
		/// instead of an exception.
		/// </summary>
		protected static object Convert(object value, Type targetType, IValueConverter converter, object converterParameter) {
			if(value == Unset) return Unset;
			if(converter != null)
				return converter.Convert(value, targetType, converterParameter, System.Globalization.CultureInfo.CurrentUICulture);
			var value2 = ConvertHelper.ConvertToXamlType(value, targetType, out Exception error);
			if(error != null) return Unset;
			return value2;
		}
		public abstract object ProvideValue(IServiceProvider serviceProvider);
	}
}
