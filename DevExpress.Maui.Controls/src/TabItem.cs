/*
 * Holds a tab's header settings as bindable properties and hands their resolution to a
 * TabItemActualAppearance made in the constructor. Attach gives that appearance the parent TabView
 * to fall back to, and Detach drops the link. ParentPropertyNameToItemPropertyName tells which
 * item setting a TabView setting stands behind, and RaisePropertyChanged lets code outside the
 * class raise that setting's change notification. Content, header text and icon come through
 * virtual getters that return null here.
 */
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// One tab of a TabView: its header settings. A header setting left unset falls back to the
    /// matching ItemHeader... setting of the parent TabView (see TabItemActualAppearance); the
    /// content, header text and icon come from the subclass (TabViewItem).
    /// </summary>
    public class TabItem : Element {
        /// <summary>
        /// Each property is registered with its owner type and a default. The colours and the font
        /// family default to null, and the min/max sizes and the font size default to -1.
        /// </summary>
        public static readonly BindableProperty HeaderVisibleElementsProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, HeaderElements>(nameof(HeaderVisibleElements), HeaderElements.Default);
        public static readonly BindableProperty HeaderIconPositionProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, HeaderContentPosition>(nameof(HeaderIconPosition), HeaderContentPosition.Default);
        /// <summary>
        /// Width and height are TabItemLength values with their own Default, separate from the
        /// plain-double min and max bounds.
        /// </summary>
        public static readonly BindableProperty HeaderWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, TabItemLength>(nameof(HeaderWidth), TabItemLength.Default);
        public static readonly BindableProperty HeaderMinWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, double>(nameof(HeaderMinWidth), -1d);
        public static readonly BindableProperty HeaderMaxWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, double>(nameof(HeaderMaxWidth), -1d);
        public static readonly BindableProperty HeaderHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, TabItemLength>(nameof(HeaderHeight), TabItemLength.Default);
        public static readonly BindableProperty HeaderMinHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, double>(nameof(HeaderMinHeight), -1d);
        public static readonly BindableProperty HeaderMaxHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, double>(nameof(HeaderMaxHeight), -1d);
        public static readonly BindableProperty HeaderTextColorProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, Color>(nameof(HeaderTextColor), null);
        public static readonly BindableProperty HeaderIconColorProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, Color>(nameof(HeaderIconColor), null);
        public static readonly BindableProperty HeaderIconSpacingProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, double>(nameof(HeaderIconSpacing), 0d);
        public static readonly BindableProperty HeaderPaddingProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, Thickness>(nameof(HeaderPadding), Thickness.Zero);
        public static readonly BindableProperty SelectedHeaderTextColorProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, Color>(nameof(SelectedHeaderTextColor), null);
        public static readonly BindableProperty SelectedHeaderIconColorProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, Color>(nameof(SelectedHeaderIconColor), null);
        public static readonly BindableProperty SelectedHeaderBackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, Color>(nameof(SelectedHeaderBackgroundColor), null);
        public static readonly BindableProperty HeaderFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, FontAttributes>(nameof(HeaderFontAttributes), FontAttributes.None);
        public static readonly BindableProperty HeaderFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, string>(nameof(HeaderFontFamily), null);
        public static readonly BindableProperty HeaderFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, double>(nameof(HeaderFontSize), -1d);
        public static readonly BindableProperty CornerRadiusProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, double>(nameof(CornerRadius), 0d);
        /// <summary>
        /// A view shown as the header instead of the header text and icon.
        /// </summary>
        public static readonly BindableProperty HeaderContentProperty = BindingUtils.Instance.CreateBindableProperty<TabItem, View>(nameof(HeaderContent), null);

        /// <summary>
        /// ActualAppearance is created here, so it exists before Attach is called and stays the
        /// same object for the whole life of the tab.
        /// </summary>
        public TabItem() {
            ActualAppearance = new TabItemActualAppearance(this);
        }

        public TabItemActualAppearance ActualAppearance { get; }

        /// <summary>
        /// Each wrapper casts GetValue to the property's registered type. Values go through the
        /// bindable property system, so bindings and styles can set them.
        /// </summary>
        public HeaderElements HeaderVisibleElements { get => (HeaderElements)GetValue(HeaderVisibleElementsProperty); set => SetValue(HeaderVisibleElementsProperty, value); }
        public HeaderContentPosition HeaderIconPosition { get => (HeaderContentPosition)GetValue(HeaderIconPositionProperty); set => SetValue(HeaderIconPositionProperty, value); }
        public TabItemLength HeaderWidth { get => (TabItemLength)GetValue(HeaderWidthProperty); set => SetValue(HeaderWidthProperty, value); }
        public double HeaderMinWidth { get => (double)GetValue(HeaderMinWidthProperty); set => SetValue(HeaderMinWidthProperty, value); }
        public double HeaderMaxWidth { get => (double)GetValue(HeaderMaxWidthProperty); set => SetValue(HeaderMaxWidthProperty, value); }
        public TabItemLength HeaderHeight { get => (TabItemLength)GetValue(HeaderHeightProperty); set => SetValue(HeaderHeightProperty, value); }
        public double HeaderMinHeight { get => (double)GetValue(HeaderMinHeightProperty); set => SetValue(HeaderMinHeightProperty, value); }
        public double HeaderMaxHeight { get => (double)GetValue(HeaderMaxHeightProperty); set => SetValue(HeaderMaxHeightProperty, value); }
        public Color HeaderTextColor { get => (Color)GetValue(HeaderTextColorProperty); set => SetValue(HeaderTextColorProperty, value); }
        public Color HeaderIconColor { get => (Color)GetValue(HeaderIconColorProperty); set => SetValue(HeaderIconColorProperty, value); }
        public double HeaderIconSpacing { get => (double)GetValue(HeaderIconSpacingProperty); set => SetValue(HeaderIconSpacingProperty, value); }
        public Thickness HeaderPadding { get => (Thickness)GetValue(HeaderPaddingProperty); set => SetValue(HeaderPaddingProperty, value); }
        public Color SelectedHeaderTextColor { get => (Color)GetValue(SelectedHeaderTextColorProperty); set => SetValue(SelectedHeaderTextColorProperty, value); }
        public Color SelectedHeaderIconColor { get => (Color)GetValue(SelectedHeaderIconColorProperty); set => SetValue(SelectedHeaderIconColorProperty, value); }
        public Color SelectedHeaderBackgroundColor { get => (Color)GetValue(SelectedHeaderBackgroundColorProperty); set => SetValue(SelectedHeaderBackgroundColorProperty, value); }
        public FontAttributes HeaderFontAttributes { get => (FontAttributes)GetValue(HeaderFontAttributesProperty); set => SetValue(HeaderFontAttributesProperty, value); }
        public string HeaderFontFamily { get => (string)GetValue(HeaderFontFamilyProperty); set => SetValue(HeaderFontFamilyProperty, value); }
        /// <summary>
        /// FontSizeConverter lets XAML give the size either as a number or as a named size.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
        public double HeaderFontSize { get => (double)GetValue(HeaderFontSizeProperty); set => SetValue(HeaderFontSizeProperty, value); }
        public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public View HeaderContent { get => (View)GetValue(HeaderContentProperty); set => SetValue(HeaderContentProperty, value); }

        /// <summary>
        /// The base tab has no content, header text or icon; a subclass overrides these three
        /// getters to supply them.
        /// </summary>
        internal virtual VisualElement GetContent() => null;
        internal virtual string GetHeaderText() => null;
        internal virtual ImageSource GetHeaderIcon() => null;

        /// <summary>
        /// Fallback values are looked up in the TabView passed here until Detach is called.
        /// </summary>
        internal void Attach(TabView parent) => ActualAppearance.Attach(parent);
        internal void Detach() => ActualAppearance.Detach();
        /// <summary>
        /// OnPropertyChanged is protected, so this wrapper lets other types in the assembly raise
        /// the notification for a named property.
        /// </summary>
        internal void RaisePropertyChanged(string propertyName) => OnPropertyChanged(propertyName);
        /// <summary>
        /// A view made from one of the tab view's templates for this tab becomes its child, so it
        /// belongs to the tab's logical tree.
        /// </summary>
        internal void AdoptChild(Element child) => child.Parent = this;

        /// <summary>
        /// The item setting that a TabView setting is the fallback of: ItemHeaderTextColor gives
        /// HeaderTextColor, SelectedItemHeaderIconColor gives SelectedHeaderIconColor. A TabView
        /// setting with no item counterpart (HeaderPanel..., SelectedItemIndex) gives null.
        /// </summary>
        internal static string ParentPropertyNameToItemPropertyName(string property) {
            // Null or empty input has no counterpart.
            if(string.IsNullOrEmpty(property))
                return null;
            // The prefix is cut off by its length and replaced. "ItemHeaderWidth" loses its
            // 10-character "ItemHeader" and becomes "HeaderWidth", and
            // "SelectedItemHeaderBackgroundColor" loses 18 characters and becomes
            // "SelectedHeaderBackgroundColor". A name with neither prefix yields null.
            string name = property.StartsWith("SelectedItemHeader") ? "SelectedHeader" + property.Substring("SelectedItemHeader".Length)
                : property.StartsWith("ItemHeader") ? "Header" + property.Substring("ItemHeader".Length) : null;
            // The rewritten name is kept only if TabViewItem lists it among its appearance
            // properties, so a prefixed TabView setting whose rewritten name is not in that list
            // still returns null.
            return name != null && TabViewItem.AppearancePropertyNames.Contains(name) ? name : null;
        }
    }
}
