using DevExpress.Maui.Core.Internal;
using System;
using Microsoft.Maui.ApplicationModel;
using Color = Microsoft.Maui.Graphics.Color;
#if ANDROID
using Android.App;
using Android.Graphics.Drawables;
#else
using UIKit;
using DevExpress.Maui.Core.iOS.Internal;
#endif

namespace DevExpress.Maui.Core {
	public class PlatformThemeManager : IPlatformThemeManager {
		#region: Variables
		UIViewController rootViewController;
		SystemBarBehavior currentSystemBarBehavior;
		bool applyThemeToSystemBars;
		AppTheme statusBarForeground, navigationBarForeground;
		Color statusBarBackground, navigationBarBackground;
		UIViewController RootViewController { get { return rootViewController ?? (rootViewController = CustomViewExtensions.FindPresentedViewController()); } }
		#endregion: Variables
		#region: Properties
		#region: IPlatformThemeManager
		public SystemBarBehavior CurrentSystemBarBehavior {
			get => currentSystemBarBehavior;
			set {
				if(currentSystemBarBehavior == value)
					return;
				currentSystemBarBehavior = value;
				UpdateSystemBars();
			}
		}
		public HCTColorModel SystemSeedColor { get; set; }
		public bool ApplyThemeToSystemBars {
			get => applyThemeToSystemBars;
			set {
				if(applyThemeToSystemBars == value)
					return;
				applyThemeToSystemBars = value;
				UpdateSystemBars();
			}
		}
		public AppTheme StatusBarForeground {
			get => statusBarForeground;
			set {
				if(statusBarForeground == value)
					return;
				statusBarForeground = value;
				UpdateSystemBars();
			}
		}
		public Color StatusBarBackground { get => statusBarBackground; set => statusBarBackground = value; }
		public AppTheme NavigationBarForeground { get => navigationBarForeground; set => navigationBarForeground = value; }
		public Color NavigationBarBackground { get => navigationBarBackground; set => navigationBarBackground = value; }
		public event EventHandler SeedColorChanged;
		#endregion: IPlatformThemeManager
		#endregion: Properties
		#region:Methods
		#region: IPlatformThemeManager
		public void Initialize() {
		}
		public void OnThemeChanged() {
			UpdateSystemBars();
		}
		public void UpdateSystemBars() {
			if(RootViewController == null)
				return;
			var statusBarForeground = CurrentSystemBarBehavior?.StatusBarForeground ?? ThemeManager.StatusBarForeground;
			UIStatusBarStyle style = statusBarForeground == AppTheme.Unspecified ? ThemeManager.IsLightTheme ? UIStatusBarStyle.DarkContent : UIStatusBarStyle.LightContent : statusBarForeground == AppTheme.Light ? UIStatusBarStyle.DarkContent : UIStatusBarStyle.LightContent;
			UIApplication.SharedApplication.SetStatusBarStyle(style, true);
			RootViewController.SetNeedsStatusBarAppearanceUpdate();
		}
		#endregion: IPlatformThemeManager
		#endregion: Methods
	}
}
