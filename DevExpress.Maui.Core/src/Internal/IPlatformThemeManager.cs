/*
 * Per-platform contract for coloring the status and navigation bars from the app theme. It also
 * exposes a system seed color with a change event and is initialized, notified of theme changes,
 * and asked to refresh the bars.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
    public interface IPlatformThemeManager {
        bool ApplyThemeToSystemBars { get; set; }
        AppTheme StatusBarForeground { get; set; }
        Color StatusBarBackground { get; set; }
        AppTheme NavigationBarForeground { get; set; }
        Color NavigationBarBackground { get; set; }
        HCTColorModel SystemSeedColor { get; set; }
        SystemBarBehavior CurrentSystemBarBehavior { get; set; }
        event EventHandler SeedColorChanged;

        void Initialize();
        void OnThemeChanged();
        void UpdateSystemBars();
    }
}
