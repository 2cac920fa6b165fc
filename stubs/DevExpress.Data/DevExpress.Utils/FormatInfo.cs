// Stand-in for DevExpress.Utils.FormatInfo (DevExpress.Data).
using System;
namespace DevExpress.Utils {
	/// <summary>A format string that turns a value into display text.</summary>
	public class FormatInfo {
		public FormatInfo() { }
		public FormatInfo(string formatString) { FormatString = formatString; }
		public string FormatString { get; set; } = string.Empty;
		public IFormatProvider Format { get; set; }
		public string GetDisplayText(object value) {
			if(value == null) return string.Empty;
			if(string.IsNullOrEmpty(FormatString)) return value.ToString();
			return FormatString.Contains('{') ? string.Format(Format, FormatString, value)
				: value is IFormattable f ? f.ToString(FormatString, Format) : value.ToString();
		}
	}
}
