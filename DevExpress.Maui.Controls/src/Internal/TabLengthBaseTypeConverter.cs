/*
 * Converts strings to tab length objects. A null string gives null. After trimming, "auto" in any
 * case gives the Auto length, and an invariant-culture number gives an absolute length. Any other
 * text goes to the subclass TryParse, and if that also fails, a FormatException is thrown.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Maui.Controls.Internal {
	public abstract class TabLengthBaseTypeConverter: TypeConverter {
		protected abstract object Auto();
		protected abstract object Fixed(double length);
		protected abstract bool TryParse(string value, out object result);
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object objectValue) {
			// A value that is not a string throws InvalidCastException from this cast.
			var s = (string)objectValue;
			if(s == null)
				return null;
			s = s.Trim();
			if (string.Equals(s, "auto", StringComparison.OrdinalIgnoreCase)) {
				return Auto();
			}
			// NumberStyles.Number accepts a leading sign, a decimal point and thousands
			// separators, so "1,200.5" becomes 1200.5.
			if (double.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out double val)) {
				return Fixed(val);
			}
			if(TryParse(s, out object result)) {
				return result;
			}
			throw new FormatException();
		}
	}
	public class TabHeaderLengthConverter : TabLengthBaseTypeConverter {
		protected override object Auto() {
			return TabHeaderLength.Auto;
		}
		protected override object Fixed(double length) {
			return new TabHeaderLength(length, TabHeaderUnitType.Absolute);
		}
		/// <summary>
		/// Header lengths support only auto and absolute values, so every other text falls through
		/// to the FormatException.
		/// </summary>
		protected override bool TryParse(string value, out object result) {
			result = null;
			return false;
		}
	}
	public class TabItemLengthConverter : TabLengthBaseTypeConverter {
		protected override object Auto() {
			return TabItemLength.Auto;
		}
		protected override object Fixed(double length) {
			return new TabItemLength(length, TabItemLengthUnitType.Absolute);
		}
		protected override bool TryParse(string value, out object result) {
			if(string.Equals(value, "*", StringComparison.OrdinalIgnoreCase)) {
				result = new TabItemLength(1, TabItemLengthUnitType.Star);
				return true;
			}
			// "2.5*" gives a star length of 2.5, and a bare "*" is handled above as 1 star. "abc*"
			// fails the number parse and ends in FormatException.
			if(value.EndsWith('*')) {
				if(double.TryParse(value.AsSpan(0, value.Length - 1), NumberStyles.Number, CultureInfo.InvariantCulture, out double val)) {
					result = new TabItemLength(val, TabItemLengthUnitType.Star);
					return true;
				}
			}
			result = null;
			return false;
		}
	}
}
