using System;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// The global theme of the DevExpress controls. Changing Theme, or the application's light or
	/// dark mode, raises ThemeChangedWeakEvent (subscribers are held weakly) and lets the platform
	/// theme manager restyle the system bars.
	/// </summary>
	public static class ThemeManager {
		static Theme theme = new Theme(ThemeSeedColor.Purple);
		static readonly WeakEvent<EventHandler, EventArgs> themeChanged = new WeakEvent<EventHandler, EventArgs>();
		static AppTheme statusBarForeground;
		static Application subscribedApplication;
		static IPlatformThemeManager platformThemeManager;

		public static Theme Theme {
			get => theme;
			set {
				if(value == null)
					throw new ArgumentNullException(nameof(value));
				if(ReferenceEquals(theme, value))
					return;
				theme = value;
				OnThemeChanged();
			}
		}
		/// <summary>
		/// Light unless the running application asks for the dark mode.
		/// </summary>
		public static bool IsLightTheme {
			get {
				EnsureInitialized();
				return Application.Current?.RequestedTheme != AppTheme.Dark;
			}
		}
		public static AppTheme StatusBarForeground {
			get => statusBarForeground;
			set {
				if(statusBarForeground == value)
					return;
				statusBarForeground = value;
				PlatformThemeManager.UpdateSystemBars();
			}
		}
		public static IPlatformThemeManager PlatformThemeManager => platformThemeManager ??= new PlatformThemeManager();
		public static event EventHandler ThemeChangedWeakEvent {
			add => themeChanged.Add(value);
			remove => themeChanged.Remove(value);
		}
		/// <summary>
		/// Follows the current application's mode changes; safe to call repeatedly.
		/// </summary>
		public static void EnsureInitialized() {
			var app = Application.Current;
			if(app == null || ReferenceEquals(app, subscribedApplication))
				return;
			if(subscribedApplication != null)
				subscribedApplication.RequestedThemeChanged -= OnRequestedThemeChanged;
			subscribedApplication = app;
			app.RequestedThemeChanged += OnRequestedThemeChanged;
			PlatformThemeManager.Initialize();
		}
		static void OnRequestedThemeChanged(object sender, AppThemeChangedEventArgs e) {
			OnThemeChanged();
		}
		static void OnThemeChanged() {
			themeChanged.Raise(null, EventArgs.Empty);
			PlatformThemeManager.OnThemeChanged();
		}
	}
}
