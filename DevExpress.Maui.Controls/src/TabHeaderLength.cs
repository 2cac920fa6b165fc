/*
 * An immutable length for the header panel that is either an absolute number or Auto. Type
 * conversion goes through TabHeaderLengthConverter, and a double converts implicitly to an
 * absolute length. The constructor rejects negative or NaN values and unit types outside 0 and 1.
 */
using System;
using DevExpress.Maui.Controls.Internal;
using Microsoft.Maui;

namespace DevExpress.Maui.Controls {
	[System.ComponentModel.TypeConverter(typeof(TabHeaderLengthConverter))]
	public record TabHeaderLength {
		/// <summary>
		/// Each access builds a new instance, but record equality still makes these instances
		/// compare equal.
		/// </summary>
		public static TabHeaderLength Auto => new TabHeaderLength(1, TabHeaderUnitType.Auto);
		public double Value { get; init; }
		public TabHeaderUnitType TabHeaderUnitType {
			get;
			init;
		}
		public bool IsAbsolute => TabHeaderUnitType == TabHeaderUnitType.Absolute;
		public bool IsAuto => TabHeaderUnitType == TabHeaderUnitType.Auto;

		public TabHeaderLength(double value, TabHeaderUnitType type = TabHeaderUnitType.Absolute) {
			if(value < 0 || double.IsNaN(value))
				throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
			// Casting to int catches enum values cast from arbitrary numbers; only 0 and 1 pass.
			if((int)type < 0 || (int)type > 1)
				throw new ArgumentException("type is not a valid TabHeaderUnitType", nameof(type));
			Value = value;
			TabHeaderUnitType = type;
        }
		public static implicit operator TabHeaderLength(double absoluteValue) {
			return new TabHeaderLength(absoluteValue, TabHeaderUnitType.Absolute);
        }
		/// <summary>
		/// For example, an absolute length of 48 prints as "48.Absolute".
		/// </summary>
		public override string ToString() {
			return string.Format("{0}.{1}", Value, TabHeaderUnitType);
		}
    }
}
