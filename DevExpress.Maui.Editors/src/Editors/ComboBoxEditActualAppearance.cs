/*
 * Supplies ComboBoxEdit defaults, mostly for its drop-down picker. The picker members are explicit
 * IPickerContainerActualAppearance implementations, so they can be reached only through that
 * interface. Each reads a ComboBoxEditBase drop-down property through GetValue with a theme-based
 * or fixed default. The button panel paddings and the picker title color read no property at all.
 */
namespace DevExpress.Maui.Editors {
    using Core;
    using Core.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Graphics;

    public class ComboBoxEditActualAppearance : ComboBoxEditBaseActualAppearance, IPickerContainerActualAppearance {
        /// <summary>
        /// Two-argument Thickness is horizontal then vertical, so picker items get 18 on the left
        /// and right and 14 on the top and bottom.
        /// </summary>
        static readonly Thickness DefaultPickerItemPadding = new Thickness(18, 14);
        static readonly Thickness DefaultButtonPanelPadding = new Thickness(27, 30);
        static readonly Thickness DefaultButtonPanelBoxModeNonePadding = new Thickness(15, 18);

        internal ComboBoxEditActualAppearance(ComboBoxEdit owner) : base(owner) { }
        ComboBoxEdit ComboBox => (ComboBoxEdit)Element;
        public double OutlineButtonBorderThickness => 1;
        /// <summary>
        /// The page, popup and bottom sheet all read DropDownBackgroundColorProperty, so one
        /// setting colors all three. When it is unset, the page uses Surface and the other two use
        /// SurfaceContainerLow.
        /// </summary>
        public Color PickerPageBackgroundColor => GetValue(ComboBoxEditBase.DropDownBackgroundColorProperty, ThemeManager.Theme.Scheme.Surface);
        Color IPickerContainerActualAppearance.PickerPopupBackgroundColor => GetValue(ComboBoxEditBase.DropDownBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainerLow);
        Color IPickerContainerActualAppearance.PickerTitleColor => ThemeManager.Theme.Scheme.OnSurface;
        Color IPickerContainerActualAppearance.PickerBottomSheetBackgroundColor => GetValue(ComboBoxEditBase.DropDownBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainerLow);
        /// <summary>
        /// These are fixed values: no ComboBoxEdit property can change either button panel padding.
        /// </summary>
        Thickness IPickerContainerActualAppearance.ButtonPanelPadding => DefaultButtonPanelPadding;
        Thickness IPickerContainerActualAppearance.ButtonPanelBoxModeNonePadding => DefaultButtonPanelBoxModeNonePadding;
        Thickness IPickerContainerActualAppearance.PickerItemPadding => GetValue(ComboBoxEditBase.DropDownItemPaddingProperty, DefaultPickerItemPadding);
        Color IPickerContainerActualAppearance.PickerItemTextColor => GetValue(ComboBoxEditBase.DropDownItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        double IPickerContainerActualAppearance.PickerItemFontSize => GetValue(ComboBoxEditBase.DropDownItemFontSizeProperty, 14d);
        Color IPickerContainerActualAppearance.PickerSelectedItemBackgroundColor => GetValue(ComboBoxEditBase.DropDownSelectedItemBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12));
        Color IPickerContainerActualAppearance.PickerSelectedItemTextColor => GetValue(ComboBoxEditBase.DropDownSelectedItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
    }
}
