/*
 * Static pass-throughs that set date and time editor options, set a time format or finish editing,
 * plus a resolver that decides whether times use the 24-hour clock.
 */
using System.Globalization;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
    public static class EditorsHelper {
        /// <summary>
        /// Read once when the type initialises. It is null when no platform service answers.
        /// </summary>
        static bool? is24CultureFormat = PlatformCultureFormat.Is24HourFormatCulture;
        public static void UpdateValueOnFocus(DateEdit edit, bool value) {
            edit.SetDateOnShowDialog = value;
        }
        public static void UpdateValueOnFocus(TimeEdit edit, bool value) {
            edit.SetTimeOnShowDialog = value;
        }
        public static void FinishEdit(EditBase editor) {
            editor.FinishEdit();
        }
        public static void SetFormat(TimeEdit edit, string value) {
            edit.Format = value;
        }
        public static bool GetIs24HourFormat(TimeFormatMode timeFormatMode) {
            // An explicit 24-hour mode gives true. Any mode other than Auto or 24-hour gives
            // false.
            bool is24 = timeFormatMode == TimeFormatMode.HourFormat24;
            if (timeFormatMode == TimeFormatMode.Auto) {
                // Auto prefers the platform answer. Otherwise it checks the culture's short time
                // pattern for 'H': "HH:mm" gives true and "h:mm tt" gives false.
                is24 = (is24CultureFormat ?? CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains('H'));
            }
            return is24;
        }
    }
}
