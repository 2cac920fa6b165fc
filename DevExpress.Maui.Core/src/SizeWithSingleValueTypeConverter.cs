/*
 * Extends the MAUI size converter so that a single invariant-culture number, such as "40", becomes
 * a square Size of 40 by 40. Strings containing a comma, and all other values, go to the base
 * converter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Converters;

namespace DevExpress.Maui.Core {
	public class SizeWithSingleValueTypeConverter : SizeTypeConverter {
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
			if(value is string size && !size.Contains(',') && double.TryParse(size, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out double d))
				return new Size(d);
			return base.ConvertFrom(context, culture, value);
		}
	}
}
