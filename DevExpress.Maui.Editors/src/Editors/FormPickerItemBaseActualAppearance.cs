/*
 * Adds the values for the picker that a form picker item opens. Some are public, and some are
 * reachable only through IPickerContainerActualAppearance. The popup, page and bottom-sheet
 * background getters all read PickerBackgroundColorProperty, so one set value overrides all three.
 * They differ only in fallback: SurfaceContainerLow for the popup and bottom sheet, Surface for
 * the page. Font attributes and family pass through from the owner element, and the button panel
 * paddings are constants.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public abstract class FormPickerItemBaseActualAppearance : FormItemBaseActualAppearance, IPickerContainerActualAppearance {
        /// <summary>
        /// 18 horizontal and 14 vertical.
        /// </summary>
        static readonly Thickness DefaultPickerItemPadding = new Thickness(18, 14);
        static readonly Thickness DefaultButtonPanelPadding = new Thickness(27, 30, 27, 30);
        /// <summary>
        /// 15 horizontal and 18 vertical, compared with 27 and 30 for the default panel padding.
        /// </summary>
        static readonly Thickness DefaultButtonPanelBoxModeNonePadding = new Thickness(15, 18, 15, 18);

        protected FormPickerItemBaseActualAppearance(IAppearanceOwner owner) : base(owner) { }

        public Microsoft.Maui.Graphics.Color PickerPopupBackgroundColor { get { return GetValue(FormPickerItemBase.PickerBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainerLow); } }
        /// <summary>
        /// Explicit implementation, so the title color is visible only through the interface.
        /// </summary>
        Microsoft.Maui.Graphics.Color IPickerContainerActualAppearance.PickerTitleColor { get { return GetValue(FormPickerItemBase.PickerTitleColorProperty, ThemeManager.Theme.Scheme.OnSurface); } }
        public Microsoft.Maui.Graphics.Color PickerPageBackgroundColor { get { return GetValue(FormPickerItemBase.PickerBackgroundColorProperty, ThemeManager.Theme.Scheme.Surface); } }
        public Microsoft.Maui.Graphics.Color PickerBottomSheetBackgroundColor { get { return GetValue(FormPickerItemBase.PickerBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainerLow); } }
        public Microsoft.Maui.Graphics.Color PickerItemTextColor { get { return GetValue(FormPickerItemBase.PickerItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface); } }
        /// <summary>
        /// The same fallback as PressedColor: OnSurface at 0.12 alpha.
        /// </summary>
        public Microsoft.Maui.Graphics.Color PickerSelectedItemBackgroundColor { get { return GetValue(FormPickerItemBase.PickerSelectedItemBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12)); } }
        public Microsoft.Maui.Graphics.Color PickerSelectedItemTextColor { get { return GetValue(FormPickerItemBase.PickerSelectedItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface); } }
        public double PickerItemFontSize { get { return GetValue(FormPickerItemBase.PickerItemFontSizeProperty, 14d); } }
        public Thickness PickerItemPadding { get { return GetValue(FormPickerItemBase.PickerItemPaddingProperty, DefaultPickerItemPadding); } }
        public FontAttributes PickerItemFontAttributes { get { return OwnerElement.PickerItemFontAttributes; } }
        public string PickerItemFontFamily { get { return OwnerElement.PickerItemFontFamily; } }
        /// <summary>
        /// A constant with no backing property.
        /// </summary>
        public double OutlineButtonBorderThickness { get { return 1; } }
        internal Thickness ButtonPanelPadding { get { return DefaultButtonPanelPadding; } }
        internal Thickness ButtonPanelBoxModeNonePadding { get { return DefaultButtonPanelBoxModeNonePadding; } }
        /// <summary>
        /// Forwards to the internal properties, so code in the assembly and interface callers see
        /// the same constants.
        /// </summary>
        Thickness IPickerContainerActualAppearance.ButtonPanelPadding { get { return ButtonPanelPadding; } }
        Thickness IPickerContainerActualAppearance.ButtonPanelBoxModeNonePadding { get { return ButtonPanelBoxModeNonePadding; } }
        /// <summary>
        /// Throws InvalidCastException if the owner is not a FormPickerItemBase.
        /// </summary>
        FormPickerItemBase OwnerElement { get { return (FormPickerItemBase)base.Element; } }
    }
}
