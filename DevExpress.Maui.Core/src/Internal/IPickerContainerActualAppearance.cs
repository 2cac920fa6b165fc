using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// The values a picker (popup, page or bottom sheet) takes from the control that opens it.
    /// </summary>
    public interface IPickerContainerActualAppearance {
        Thickness ButtonPanelPadding { get; }
        Thickness ButtonPanelBoxModeNonePadding { get; }
        Color PickerPopupBackgroundColor { get; }
        Color PickerTitleColor { get; }
        Color PickerPageBackgroundColor { get; }
        Color PickerBottomSheetBackgroundColor { get; }
        Color PickerItemTextColor { get; }
        Thickness PickerItemPadding { get; }
        double PickerItemFontSize { get; }
        Color PickerSelectedItemBackgroundColor { get; }
        Color PickerSelectedItemTextColor { get; }
    }
}
