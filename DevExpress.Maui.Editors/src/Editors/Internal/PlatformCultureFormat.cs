/*
 * Asks the registered platform culture service whether the culture uses 24-hour time. It returns
 * null when no service resolves or the lookup throws, and it is evaluated again on each read.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
    static class PlatformCultureFormat {
        public static bool? Is24HourFormatCulture
        {
            get
            {
                try
                {
                    return DependencyService.Get<IPlatformCultureService>()?.Is24HourFormatCulture;
                }
                catch { }
                return null;
            }
        }
    }
}
