/*
 * Page behavior that holds status-bar and navigation-bar colors and foreground themes, and hands
 * itself to the platform theme manager while its page is shown. Attaching subscribes to the page's
 * Appearing and Disappearing events. Appearing marks the behavior initialized and makes it the
 * manager's current behavior; Disappearing clears both. Each of the four bindable properties asks
 * the manager to refresh the system bars when it changes, but only while initialized. Edits made
 * while the page is hidden therefore change only the stored value and do not trigger an immediate
 * refresh.
 */
namespace DevExpress.Maui.Core {
    using System;
    using Microsoft.Maui.ApplicationModel;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    public class SystemBarBehavior : Behavior<Page> {
        /// <summary>
        /// True only between the page's Appearing and Disappearing events; the property-changed
        /// callbacks check it before refreshing the bars.
        /// </summary>
        bool isInitialized = false;
        /// <summary>
        /// A null default means no color is set; bindings to this property are two-way unless
        /// overridden.
        /// </summary>
        public static readonly BindableProperty AndroidStatusBarBackgroundProperty = BindableProperty.Create(
                "AndroidStatusBarBackground", typeof(Color), typeof(SystemBarBehavior), null, BindingMode.TwoWay,
                propertyChanged: (b, _, n) => {
                    if(((SystemBarBehavior)b).isInitialized)
                        ThemeManager.PlatformThemeManager.UpdateSystemBars();
                });
        public Color AndroidStatusBarBackground {
            get { return (Color)GetValue(AndroidStatusBarBackgroundProperty); }
            set { SetValue(AndroidStatusBarBackgroundProperty, value); }
        }
        /// <summary>
        /// The foreground defaults to AppTheme.Unspecified; both foreground properties share this
        /// default.
        /// </summary>
        public static readonly BindableProperty StatusBarForegroundProperty = BindableProperty.Create(
                "StatusBarForeground", typeof(AppTheme), typeof(SystemBarBehavior), AppTheme.Unspecified, BindingMode.TwoWay,
                propertyChanged: (b, _, n) => {
                    if(((SystemBarBehavior)b).isInitialized)
                        ThemeManager.PlatformThemeManager.UpdateSystemBars();
                });
        public AppTheme StatusBarForeground {
            get { return (AppTheme)GetValue(StatusBarForegroundProperty); }
            set { SetValue(StatusBarForegroundProperty, value); }
        }
        public static readonly BindableProperty AndroidNavigationBarBackgroundProperty = BindableProperty.Create(
                "AndroidNavigationBarBackground", typeof(Color), typeof(SystemBarBehavior), null, BindingMode.TwoWay,
                propertyChanged: (b, _, n) => {
                    if(((SystemBarBehavior)b).isInitialized)
                        ThemeManager.PlatformThemeManager.UpdateSystemBars();
                });
        public Color AndroidNavigationBarBackground {
            get { return (Color)GetValue(AndroidNavigationBarBackgroundProperty); }
            set { SetValue(AndroidNavigationBarBackgroundProperty, value); }
        }
        public static readonly BindableProperty AndroidNavigationBarForegroundProperty = BindableProperty.Create(
                "AndroidNavigationBarForeground", typeof(AppTheme), typeof(SystemBarBehavior), AppTheme.Unspecified, BindingMode.TwoWay,
                propertyChanged: (b, _, n) => {
                    if(((SystemBarBehavior)b).isInitialized)
                        ThemeManager.PlatformThemeManager.UpdateSystemBars();
                });
        public AppTheme AndroidNavigationBarForeground {
            get { return (AppTheme)GetValue(AndroidNavigationBarForegroundProperty); }
            set { SetValue(AndroidNavigationBarForegroundProperty, value); }
        }
        protected override void OnAttachedTo(Page bindable) {
            base.OnAttachedTo(bindable);
            bindable.Appearing += OnPageAppearing;
            bindable.Disappearing += OnPageDisappearing;
        }
        /// <summary>
        /// Removes the same handlers that OnAttachedTo added, before calling the base, so a
        /// detached page no longer drives the theme manager.
        /// </summary>
        protected override void OnDetachingFrom(Page bindable) {
            bindable.Appearing -= OnPageAppearing;
            bindable.Disappearing -= OnPageDisappearing;
            base.OnDetachingFrom(bindable);
        }
        /// <summary>
        /// The flag is set before the manager takes this behavior, so property changes from this
        /// point on trigger a bar refresh.
        /// </summary>
        void OnPageAppearing(object sender, EventArgs e) {
            isInitialized = true;
            ThemeManager.PlatformThemeManager.CurrentSystemBarBehavior = this;
        }
        void OnPageDisappearing(object sender, EventArgs e) {
            ThemeManager.PlatformThemeManager.CurrentSystemBarBehavior = null;
            isInitialized = false;
        }
    }
}
