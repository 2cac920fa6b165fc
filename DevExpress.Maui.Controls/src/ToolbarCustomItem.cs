/*
 * A toolbar item whose view is a content presenter. After base construction it sets centered
 * vertical text alignment and a font size of 16. The presenter takes its default text, icon and
 * optional background colors from the current theme's OnSurface color.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Controls {
    public class ToolbarCustomItem : ToolbarContentItemBase {
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            // These run after base.OnAfterCtor, so they are applied after anything the base step
            // sets for these two properties.
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.TextVerticalAlignmentProperty, TextAlignment.Center);
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.FontSizeProperty, 16d);
        }
        protected override ToolbarContentPresenter CreateView() {
            return new ToolbarContentPresenter();
        }
        protected class ToolbarContentPresenter : DXContentPresenter {
            bool useDefaultBackground;
            /// <summary>
            /// Changing the flag recomputes the appearance defaults at once, so the background
            /// switch shows without waiting for another update.
            /// </summary>
            public bool UseDefaultBackground { get { return useDefaultBackground; } set { useDefaultBackground = value; UpdateAppearanceDefaultValues(); } }
            protected override void UpdateAppearanceDefaultValues() {
                base.UpdateAppearanceDefaultValues();
                // True gives OnSurface at 0.12 alpha, a faint tint. False gives null, meaning no
                // default background. Text and icon below always use OnSurface unchanged.
                ActualAppearance.DefaultBackgroundColor = UseDefaultBackground ? ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12) : null;
                ActualAppearance.DefaultTextColor = ThemeManager.Theme.Scheme.OnSurface;
                ActualAppearance.DefaultIconColor = ThemeManager.Theme.Scheme.OnSurface;
            }
        }
    }
}
