/*
 * Lets XAML assign filter criteria as text, converting both ways through CriteriaOperator's own
 * parser and formatter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Reads criteria text written in XAML (for example "[Price] > 100") into a CriteriaOperator,
	/// and writes one back as text.
	/// </summary>
	public class CriteriaOperatorConverter : TypeConverter {
		/// <summary>
		/// Only strings are added; other source types defer to the base converter.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			// Non-string input goes to the base TypeConverter, which throws NotSupportedException.
			return value is string text ? CriteriaOperator.Parse(text) : base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			// A value that is not a CriteriaOperator becomes null before formatting.
			return destinationType == typeof(string) ? CriteriaOperator.ToString(value as CriteriaOperator) : base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
