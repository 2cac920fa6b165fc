// Stand-in for DevExpress.Data.Filtering.OperandValue (DevExpress.Data package).
using System;
using System.Globalization;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// A constant; prints as a criteria-language literal ('text', #date#, 12.5m, True, null ...).
	/// </summary>
	public class OperandValue : CriteriaOperator {
		public virtual object Value { get; set; }
		public OperandValue() { }
		public OperandValue(object value) {
			Value = value;
		}
		public override object Evaluate(Func<string, object> getValue) => Value;
		public override string ToString() => FormatValue(Value);
		public static string FormatValue(object value) {
			switch(value) {
				case null: return "null";
				case string s: return "'" + s.Replace("'", "''") + "'";
				case char c: return "'" + (c == '\'' ? "''" : c.ToString()) + "'c";
				case bool b: return b ? "True" : "False";
				case DateTime d: return "#" + d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "#";
				case DateOnly d: return "#" + d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "#";
				case TimeOnly t: return "#" + t.ToString("HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "#";
				case TimeSpan t: return "#" + t.ToString("c", CultureInfo.InvariantCulture) + "#";
				case Guid g: return "{" + g + "}";
				case decimal m: return m.ToString(CultureInfo.InvariantCulture) + "m";
				case double v: return v.ToString("R", CultureInfo.InvariantCulture) + (v == Math.Floor(v) && !double.IsInfinity(v) ? ".0" : "");
				case float f: return f.ToString("R", CultureInfo.InvariantCulture) + "f";
				case long l: return l.ToString(CultureInfo.InvariantCulture) + "L";
				case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
				case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
				default: return "'" + value.ToString().Replace("'", "''") + "'";
			}
		}
	}
}
