/*
 * An immutable width or height for a tab item header that is absolute, Auto or Star, plus a
 * Default sentinel. Default comes from the private constructor with Value -1. The public
 * constructor rejects negative values, so a length built by it or by the implicit double
 * conversion never reports IsDefault. A double converts implicitly to an absolute length.
 */
using System;
using DevExpress.Maui.Controls.Internal;
using Microsoft.Maui;

namespace DevExpress.Maui.Controls {
	[System.ComponentModel.TypeConverter(typeof(TabItemLengthConverter))]
	public record TabItemLength {
		public static TabItemLength Default { get; } = new TabItemLength();
		private TabItemLength() {
			UnitType = TabItemLengthUnitType.Absolute;
			Value = -1;
		}
		public static TabItemLength Auto => new TabItemLength(1, TabItemLengthUnitType.Auto);
		public static TabItemLength Star => new TabItemLength(1, TabItemLengthUnitType.Star);
		public double Value { get; init; }
		/// <summary>
		/// Checks only Value, so the unit type plays no part in this test.
		/// </summary>
		public bool IsDefault => Value == -1;
		public bool IsAbsolute => UnitType == TabItemLengthUnitType.Absolute;
		public TabItemLengthUnitType UnitType {
			get;
			init;
		}
		public bool IsAuto => UnitType == TabItemLengthUnitType.Auto;
		public bool IsStar => UnitType == TabItemLengthUnitType.Star;

		public TabItemLength(double value, TabItemLengthUnitType type = TabItemLengthUnitType.Absolute) {
			if(value < 0 || double.IsNaN(value))
				throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
			// Only the three underlying values 0 to 2 pass; any other number cast to the enum
			// throws.
			if((int)type < 0 || (int)type > 2)
				throw new ArgumentException("type is not a valid TabItemLengthUnitType", nameof(type));
			Value = value;
			UnitType = type;
        }
		public static implicit operator TabItemLength(double absoluteValue) {
			return new TabItemLength(absoluteValue, TabItemLengthUnitType.Absolute);
        }
		/// <summary>
		/// Default prints as "-1.Absolute" and Star prints as "1.Star".
		/// </summary>
		public override string ToString() {
			return string.Format("{0}.{1}", Value, UnitType);
		}
    }
}
