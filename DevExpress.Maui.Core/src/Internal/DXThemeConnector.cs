/*
 * Works out the theme a control should use: its own Theme, else one built from ThemeSeedColor,
 * else the global ThemeManager.Theme. Setting either property, or a global theme change,
 * recomputes it. The callback runs when the result changes, and it always runs after a global
 * change even if the result is the same.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
	public class DXThemeConnector {
		Theme theme;
		public Theme Theme {
			get { return theme; }
			set { SetPropertyHelper.Set(ref theme, value, () => Update(false)); }
		}
		ThemeSeedColor? themeSeedColor;
		public ThemeSeedColor? ThemeSeedColor {
			get { return themeSeedColor; }
			set { SetPropertyHelper.Set(ref themeSeedColor, value, OnThemeSeedColorChanged); }
		}
		Theme actualTheme;
		public Theme ActualTheme { get { return actualTheme; } }
		Theme themeFromThemeSeedColor;
		Theme ThemeFromThemeSeedColor {
			get { return themeFromThemeSeedColor; }
			set { SetPropertyHelper.Set(ref themeFromThemeSeedColor, value, () => Update(false)); }
		}
		readonly Action onThemeChanged;
		public DXThemeConnector(Action onThemeChanged) {
			actualTheme = ThemeManager.Theme;
			ThemeManager.ThemeChangedWeakEvent += (s, e) => Update(true);
			this.onThemeChanged = onThemeChanged;
		}
		void Update(bool force) {
			if(SetActualTheme(Theme ?? ThemeFromThemeSeedColor ?? ThemeManager.Theme) || force)
				onThemeChanged();
		}
		void OnThemeSeedColorChanged() {
			// A null seed clears the derived theme so that the fallback reaches the global theme.
			ThemeFromThemeSeedColor = ThemeSeedColor.HasValue ? new Theme(ThemeSeedColor.Value) : null;
		}
		bool SetActualTheme(Theme value) => SetPropertyHelper.Set(ref actualTheme, value);
	}
}
