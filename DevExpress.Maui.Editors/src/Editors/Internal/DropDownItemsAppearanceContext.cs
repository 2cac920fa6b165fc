/*
 * Copies the drop-down item settings of an ItemsEditBaseActualAppearance into bindable properties
 * of its own. These cover the selected and normal item text colors, the selected item and
 * drop-down backgrounds, and the item font size, padding, font attributes and font family. The
 * constructor stores the appearance and calls Apply at once, so every property holds the
 * appearance's value from the start. Nothing here listens for appearance changes. A property
 * changes only when Apply or its matching Update method runs, and that method reads the current
 * appearance value again.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
    public class DropDownItemsAppearanceContext : BindableObject {
        internal static void Init() { }
        /// <summary>
        /// Shared registrar that creates each bindable property below from the name of its wrapper
        /// property and a default value.
        /// </summary>
        static readonly BPRegistrar<DropDownItemsAppearanceContext> builder = new BPRegistrar<DropDownItemsAppearanceContext>();
        /// <summary>
        /// Defaults are null for the colors and the font family, zero for the padding and font
        /// size, and None for the font attributes. The constructor's Apply call replaces them right
        /// away.
        /// </summary>
        public static readonly BindableProperty DropDownSelectedItemBackgroundColorProperty = builder.Create(nameof(DropDownSelectedItemBackgroundColor), (Color)null);
        public static readonly BindableProperty DropDownSelectedItemTextColorProperty = builder.Create(nameof(DropDownSelectedItemTextColor), (Color)null);
        public static readonly BindableProperty DropDownItemTextColorProperty = builder.Create(nameof(DropDownItemTextColor), (Color)null);
        public static readonly BindableProperty DropDownBackgroundColorProperty = builder.Create(nameof(DropDownBackgroundColor), (Color)null);
        public static readonly BindableProperty DropDownItemPaddingProperty = builder.Create(nameof(DropDownItemPadding), default(Thickness));
        public static readonly BindableProperty DropDownItemFontSizeProperty = builder.Create(nameof(DropDownItemFontSize), 0.0d);
        public static readonly BindableProperty DropDownItemFontAttributesProperty = builder.Create(nameof(DropDownItemFontAttributes), FontAttributes.None);
        public static readonly BindableProperty DropDownItemFontFamilyProperty = builder.Create<string>(nameof(DropDownItemFontFamily), (string)null);
        public Color DropDownSelectedItemBackgroundColor { get { return (Color)GetValue(DropDownSelectedItemBackgroundColorProperty); } set { SetValue(DropDownSelectedItemBackgroundColorProperty, value); } }
        public Color DropDownSelectedItemTextColor { get { return (Color)GetValue(DropDownSelectedItemTextColorProperty); } set { SetValue(DropDownSelectedItemTextColorProperty, value); } }
        public Color DropDownItemTextColor { get { return (Color)GetValue(DropDownItemTextColorProperty); } set { SetValue(DropDownItemTextColorProperty, value); } }
        public Color DropDownBackgroundColor { get { return (Color)GetValue(DropDownBackgroundColorProperty); } set { SetValue(DropDownBackgroundColorProperty, value); } }
        public double DropDownItemFontSize { get { return (double)GetValue(DropDownItemFontSizeProperty); } set { SetValue(DropDownItemFontSizeProperty, value); } }
        public Thickness DropDownItemPadding { get { return (Thickness)GetValue(DropDownItemPaddingProperty); } set { SetValue(DropDownItemPaddingProperty, value); } }
        public FontAttributes DropDownItemFontAttributes { get { return (FontAttributes)GetValue(DropDownItemFontAttributesProperty); } set { SetValue(DropDownItemFontAttributesProperty, value); } }
        public string DropDownItemFontFamily { get { return (string)GetValue(DropDownItemFontFamilyProperty); } set { SetValue(DropDownItemFontFamilyProperty, value); } }
        /// <summary>
        /// Source of every value. It is set only in the constructor and read again on each Update
        /// call, so replacing the appearance object needs a new context.
        /// </summary>
        ItemsEditBaseActualAppearance ActualAppearance { get; }
        public DropDownItemsAppearanceContext(ItemsEditBaseActualAppearance actualAppearance) {
            ActualAppearance = actualAppearance;
            Apply();
        }
        /// <summary>
        /// Refreshes all eight properties from the appearance. Use it when several appearance
        /// values have changed; use a single Update method when only one has.
        /// </summary>
        public void Apply() {
            UpdateDropDownSelectedItemTextColor();
            UpdateDropDownSelectedItemBackgroundColor();
            UpdateDropDownItemTextColor();
            UpdateDropDownBackgroundColor();
            UpdateDropDownItemFontSize();
            UpdateDropDownItemPadding();
            UpdateDropDownItemFontAttributes();
            UpdateDropDownItemFontFamily();
        }
        /// <summary>
        /// Each Update method copies one appearance value into its bindable property through
        /// SetValue. Bindings on that property then receive the new value, and the other seven
        /// properties are left as they were.
        /// </summary>
        public void UpdateDropDownItemTextColor() {
            DropDownItemTextColor = ActualAppearance.DropDownItemTextColor;
        }
        public void UpdateDropDownSelectedItemBackgroundColor() {
            DropDownSelectedItemBackgroundColor = ActualAppearance.DropDownSelectedItemBackgroundColor;
        }
        public void UpdateDropDownBackgroundColor() {
            DropDownBackgroundColor = ActualAppearance.DropDownBackgroundColor;
        }
        public void UpdateDropDownItemFontSize() {
            DropDownItemFontSize = ActualAppearance.DropDownItemFontSize;
        }
        public void UpdateDropDownItemPadding() {
            DropDownItemPadding = ActualAppearance.DropDownItemPadding;
        }
        public void UpdateDropDownItemFontAttributes() {
            DropDownItemFontAttributes = ActualAppearance.DropDownItemFontAttributes;
        }
        public void UpdateDropDownItemFontFamily() {
            DropDownItemFontFamily = ActualAppearance.DropDownItemFontFamily;
        }
        public void UpdateDropDownSelectedItemTextColor() {
            DropDownSelectedItemTextColor = ActualAppearance.DropDownSelectedItemTextColor;
        }
    }
}
