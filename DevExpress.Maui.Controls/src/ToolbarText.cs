/*
 * Sets up a text-only toolbar item by giving the custom-item base a fixed set of defaults: centred
 * vertically, bold 14-point text, padding and a large corner radius. It also swaps in a content
 * presenter that draws the default background.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Controls {
    public class ToolbarText : ToolbarCustomItem {
        /// <summary>
        /// The defaults are written after base.OnAfterCtor, so these values are the ones in place
        /// once this method returns.
        /// </summary>
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            // Each value goes through SetValueFromRenderer instead of an ordinary SetValue call.
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.TextVerticalAlignmentProperty, TextAlignment.Center);
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.VerticalOptionsProperty, LayoutOptions.Center);
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.VerticalContentAlignmentProperty, LayoutAlignment.Center);
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.FontSizeProperty, 14d);
            // CornerRadius(90) gives all four corners the same radius of 90.
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.CornerRadiusProperty, new CornerRadius(90));
            // Adds 12 on the left and right and 6 on the top and bottom.
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.PaddingProperty, new Thickness(12, 6, 12, 6));
            MauiReflection.Element.SetValueFromRenderer(this, ToolbarContentItemBase.FontAttributesProperty, Microsoft.Maui.Controls.FontAttributes.Bold);
        }
        protected override ToolbarCustomItem.ToolbarContentPresenter CreateView() {
            return new ToolbarCustomItem.ToolbarContentPresenter() { UseDefaultBackground = true };
        }
    }
}
