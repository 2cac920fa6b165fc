/*
 * Binding converter that can run an inner converter first and then formats the result with a
 * format spec in the binding culture. It converts one way only.
 */
using System.Globalization;
namespace DevExpress.Maui.Core.Internal {
    public class FormatStringConverter : Microsoft.Maui.Controls.IValueConverter {
        /// <summary>
        /// A spec containing a brace is used as a full format, while "N2" becomes "{0:N2}". An
        /// empty spec gives empty text, which leaves the value unformatted.
        /// </summary>
        public static string GetDisplayFormat(string displayFormat) {
            if(string.IsNullOrEmpty(displayFormat))
                return string.Empty;
            if(displayFormat.Contains('{'))
                return displayFormat;
            return string.Format("{{0:{0}}}", displayFormat);
        }
        public static object GetFormattedValue(string formatString, object value, CultureInfo culture) {
            string format = GetDisplayFormat(formatString);
            // Formatting turns the value into a string; with no spec, the original object is
            // returned.
            if(!string.IsNullOrEmpty(format))
                value = string.Format(culture, format, value);
            return value;
        }
        Microsoft.Maui.Controls.IValueConverter converter;
        public FormatStringConverter() { }
        public FormatStringConverter(string formatString) {
            this.FormatString = formatString;
        }
        public Microsoft.Maui.Controls.IValueConverter Converter {
            get { return converter; }
            set { converter = value; }
        }
        public string FormatString { get; set; }
        public virtual object Convert(object value, System.Type targetType, object parameter, CultureInfo culture) {
            if(Converter != null)
                value = Converter.Convert(value, targetType, parameter, culture);
            // The FormatString property takes precedence over the converter parameter, which is
            // used as the spec only when FormatString is null.
            if(FormatString == null)
                return GetFormattedValue(parameter as string, value, culture);
            return GetFormattedValue(FormatString, value, culture);
        }
        public virtual object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }
}
