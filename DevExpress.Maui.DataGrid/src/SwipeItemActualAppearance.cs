/*
 * Resolves the effective look of one grid swipe item. Every getter passes GetValue the item's own
 * property, then the SwipeItemAppearance of the item's parent, then a fallback. The shared
 * appearance is fetched through Element?.Parent on each read and is null while the item has no
 * Element or no parent.
 */
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.DataGrid {
    public class SwipeItemActualAppearance : DataGridViewActualAppearanceBase {
        internal SwipeItemActualAppearance(GridSwipeItem owner) : base(owner) { }

        protected override GridSwipeItem Element { get { return (GridSwipeItem)base.Element; } }
        SwipeItemAppearance Appearance { get { return Element?.Parent?.SwipeItemAppearance; } }

        /// <summary>
        /// The default colors pair Primary for the background with OnPrimary for the text below,
        /// both read from the current theme at call time.
        /// </summary>
        public Color BackgroundColor { get { return GetValue(Element, GridSwipeItem.BackgroundColorProperty, Appearance, SwipeItemAppearance.BackgroundColorProperty, Core.ThemeManager.Theme.Scheme.Primary); } }
        public string FontFamily { get { return GetValue(Element, GridSwipeItem.FontFamilyProperty, Appearance, SwipeItemAppearance.FontFamilyProperty, (string)null); } }
        public double FontSize { get { return GetValue(Element, GridSwipeItem.FontSizeProperty, Appearance, SwipeItemAppearance.FontSizeProperty, FontSizeDefaultValue.Value()); } }
        public FontAttributes FontAttributes { get { return GetValue(Element, GridSwipeItem.FontAttributesProperty, Appearance, SwipeItemAppearance.FontAttributesProperty, FontAttributes.None); } }
        public Color FontColor { get { return GetValue(Element, GridSwipeItem.FontColorProperty, Appearance, SwipeItemAppearance.FontColorProperty, Core.ThemeManager.Theme.Scheme.OnPrimary); } }
        public TextDecorations TextDecorations { get { return GetValue(Element, GridSwipeItem.TextDecorationsProperty, Appearance, SwipeItemAppearance.TextDecorationsProperty, TextDecorations.None); } }
        /// <summary>
        /// Width falls back to a fixed 100.0 rather than to any theme-derived value.
        /// </summary>
        public double Width { get { return GetValue(Element, GridSwipeItem.WidthProperty, Appearance, SwipeItemAppearance.WidthProperty, 100.0); } }
    }
}
