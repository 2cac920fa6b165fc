/*
 * Formats a nullable decimal for a numeric editor in the current culture. Null gives an empty
 * string.
 */
using System.Globalization;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
    public static class NumericEditFormatter {
        const int unlimitedDecimalDigitCount = -1;
        public static string GetDisplayText(decimal? editorValue, string editorDisplayFormat) { 
            return GetDisplayText(editorValue, unlimitedDecimalDigitCount, editorDisplayFormat);
        }
        public static string GetDisplayText(decimal? editorValue, int maxDecimalDigitCount, string editorDisplayFormat) {
            var culture = CultureInfo.CurrentCulture;
            if(!editorValue.HasValue)
                return string.Empty;
            var value = editorValue.Value;
            string format = null;
            // A digit limit builds an optional-digits pattern: 2 gives "0.##". The default of -1
            // builds no pattern.
            if(maxDecimalDigitCount >= 0) {
                format = "0." + new string('#', maxDecimalDigitCount);
            }
            // A non-empty display format replaces the digit-limit pattern entirely.
            if(!string.IsNullOrEmpty(editorDisplayFormat))
                format = editorDisplayFormat;
            string text;
            if(string.IsNullOrEmpty(format))
                text = value.ToString(culture);
            else {
                text = FormatStringConverter.GetFormattedValue(format, value, culture)?.ToString();
            }
            return text;
        }
    }
}
