/*
 * Formats a value for display from a loose format spec and falls back to plain text rather than
 * throwing; one shared, lazily created instance serves all callers.
 */
using System;
namespace DevExpress.Maui.Core.Internal {
	public class DisplayTextHelper {	   
		private static DisplayTextHelper instance;
		public static DisplayTextHelper Instance { 
			get { return instance ?? (instance = new DisplayTextHelper()); }
		}
		private DisplayTextHelper() { }
		public string GetDisplayText(string displayFormat, object value) {
			// Null values display as empty text.
			if (value == null) {
                return string.Empty;
            }
            string format = CreateFormatString(displayFormat);
			// If the format does not fit the value, the method falls back to ToString, and if that
			// also throws, to empty text.
			try {
				return string.Format(format, value);
			}
			catch {
				try {
					return value.ToString();
				}
				catch {
                    return string.Empty;
				}
			}
		}
		public object Format(object value, string displayFormat) {
            try {
                // An empty format returns the value itself, not a string.
                if (string.IsNullOrEmpty(displayFormat)) {
                    return value;
                }
                return GetDisplayText(displayFormat, value);
            }
            catch {
                return value;
            }
        }
		/// <summary>
		/// A spec that already holds "{0" before a '}' is used as is, for example "Total: {0:C}". A
		/// bare spec such as "C2" becomes "{0:C2}", and an empty spec becomes "{0}".
		/// </summary>
		string CreateFormatString(string displayFormat) {
            if(string.IsNullOrEmpty(displayFormat)) {
                return "{0}";
            }
            int indexOf = displayFormat.IndexOf("{0");
            if(indexOf >= 0 && displayFormat.IndexOf('}') > indexOf) {
                return displayFormat;
            }
            return "{0:" + displayFormat + "}";
        }
	}
}
