/*
 * Resolves the header appearance values that a TabItem actually uses. Each property calls the base
 * GetValue with one of the item's bindable properties and a fallback taken from the
 * ActualAppearance of the TabView set by Attach. CornerRadius is the exception, with a fixed
 * fallback of 0.0. Attach and Detach set and clear that parent, so header values other than
 * CornerRadius can be read only while the item is attached.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    public class TabItemActualAppearance : ActualAppearanceBase {
        /// <summary>
        /// Null until Attach runs and again after Detach.
        /// </summary>
        TabView parent;
        internal TabItemActualAppearance(TabItem owner) : base(owner) { }
        /// <summary>
        /// Null while no TabView is attached, because the null-conditional stops at a null parent.
        /// </summary>
        TabViewActualAppearance ParentActualAppearance { get { return parent?.ActualAppearance; } }
        /// <summary>
        /// The fallback argument is evaluated before GetValue runs, so even an item with its own
        /// value needs an attached parent here; if none is attached, ParentActualAppearance is null
        /// and the read throws NullReferenceException. The header getters below follow the same
        /// rule.
        /// </summary>
        public HeaderElements HeaderVisibleElements { get { return GetValue<HeaderElements>(TabItem.HeaderVisibleElementsProperty, ParentActualAppearance.ItemHeaderVisibleElements); } }
        public HeaderContentPosition HeaderIconPosition { get { return GetValue<HeaderContentPosition>(TabItem.HeaderIconPositionProperty, ParentActualAppearance.ItemHeaderIconPosition); } }
        public TabItemLength HeaderWidth { get { return GetValue<TabItemLength>(TabItem.HeaderWidthProperty, ParentActualAppearance.ItemHeaderWidth); } }
        public double HeaderMinWidth { get { return GetValue<double>(TabItem.HeaderMinWidthProperty, ParentActualAppearance.ItemHeaderMinWidth); } }
        public double HeaderMaxWidth { get { return GetValue<double>(TabItem.HeaderMaxWidthProperty, ParentActualAppearance.ItemHeaderMaxWidth); } }
        public TabItemLength HeaderHeight { get { return GetValue<TabItemLength>(TabItem.HeaderHeightProperty, ParentActualAppearance.ItemHeaderHeight); } }
        public double HeaderMinHeight { get { return GetValue<double>(TabItem.HeaderMinHeightProperty, ParentActualAppearance.ItemHeaderMinHeight); } }
        public double HeaderMaxHeight { get { return GetValue<double>(TabItem.HeaderMaxHeightProperty, ParentActualAppearance.ItemHeaderMaxHeight); } }
        public Color HeaderTextColor { get { return GetValue<Color>(TabItem.HeaderTextColorProperty, ParentActualAppearance.ItemHeaderTextColor); } }
        public Color HeaderIconColor { get { return GetValue<Color>(TabItem.HeaderIconColorProperty, ParentActualAppearance.ItemHeaderIconColor); } }
        public double HeaderIconSpacing { get { return GetValue<double>(TabItem.HeaderIconSpacingProperty, ParentActualAppearance.ItemHeaderIconSpacing); } }
        public Microsoft.Maui.Thickness HeaderPadding { get { return GetValue<Microsoft.Maui.Thickness>(TabItem.HeaderPaddingProperty, ParentActualAppearance.ItemHeaderPadding); } }
        public Color SelectedHeaderTextColor { get { return GetValue<Color>(TabItem.SelectedHeaderTextColorProperty, ParentActualAppearance.SelectedItemHeaderTextColor); } }
        public Color SelectedHeaderIconColor { get { return GetValue<Color>(TabItem.SelectedHeaderIconColorProperty, ParentActualAppearance.SelectedItemHeaderIconColor); } }
        public Color SelectedHeaderBackgroundColor { get { return GetValue<Color>(TabItem.SelectedHeaderBackgroundColorProperty, ParentActualAppearance.SelectedItemHeaderBackgroundColor); } }
        public Microsoft.Maui.Controls.FontAttributes HeaderFontAttributes { get { return GetValue<Microsoft.Maui.Controls.FontAttributes>(TabItem.HeaderFontAttributesProperty, ParentActualAppearance.ItemHeaderFontAttributes); } }
        public string HeaderFontFamily { get { return GetValue<string>(TabItem.HeaderFontFamilyProperty, ParentActualAppearance.ItemHeaderFontFamily); } }
        public double HeaderFontSize { get { return GetValue<double>(TabItem.HeaderFontSizeProperty, ParentActualAppearance.ItemHeaderFontSize); } }
        /// <summary>
        /// Does not touch the parent, so it is the only value here that can be read while detached.
        /// </summary>
        public double CornerRadius { get { return GetValue<double>(TabItem.CornerRadiusProperty, 0.0); } }
        /// <summary>
        /// Replaces any earlier parent, so later reads use this TabView's appearance as the
        /// fallback.
        /// </summary>
        internal void Attach(TabView parent) {
            this.parent = parent;
        }
        /// <summary>
        /// After this, every header getter except CornerRadius fails until Attach is called again.
        /// </summary>
        internal void Detach() {
            this.parent = null;
        }
    }
}
