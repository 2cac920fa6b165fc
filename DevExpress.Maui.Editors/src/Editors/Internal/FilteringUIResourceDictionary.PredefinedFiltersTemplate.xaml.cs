/*
 * Builds a DataTemplate whose content is a FilterChipGroup wrapped in a Grid, with chip colors,
 * sizes and layout bound to "Item.ActualAppearance" paths and chips bound to the context's filter
 * values and selection.
 */
#nullable disable
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DevExpress.Maui.Editors.Internal;
public partial class FilteringUIResourceDictionary : ResourceDictionary {
    static DataTemplate CreateFilterValuesChipGroupTemplate() {
        return new DataTemplate(() => {
            var chipGroup = new FilterChipGroup();
            chipGroup.Margin = new Thickness(0);
            chipGroup.SetValue(ChipGroup.PaddingProperty, new Thickness(0));
            // These bindings set no Source, so each path is resolved against the BindingContext
            // the chip group gets from the template's content.
            chipGroup.SetBinding(ChipGroup.IsMultilineProperty, "Item.IsMultiline");
            chipGroup.SetBinding(ChipGroup.ChipTextColorProperty, "Item.ActualAppearance.ChipTextColor");
            chipGroup.SetBinding(ChipGroup.ChipBackgroundColorProperty, "Item.ActualAppearance.ChipBackgroundColor");
            chipGroup.SetBinding(ChipGroup.ChipBorderColorProperty, "Item.ActualAppearance.ChipBorderColor");
            chipGroup.SetBinding(SelectableChipGroup.ChipSelectedTextColorProperty, "Item.ActualAppearance.ChipSelectedTextColor");
            chipGroup.SetBinding(SelectableChipGroup.ChipSelectedBackgroundColorProperty, "Item.ActualAppearance.ChipSelectedBackgroundColor");
            chipGroup.SetBinding(SelectableChipGroup.ChipSelectedBorderColorProperty, "Item.ActualAppearance.ChipSelectedBorderColor");
            chipGroup.SetBinding(ChipGroup.ChipCornerRadiusProperty, "Item.ActualAppearance.ChipCornerRadius");
            chipGroup.SetBinding(ChipGroup.ChipFontSizeProperty, "Item.ActualAppearance.ChipFontSize");
            chipGroup.SetBinding(ChipGroup.BoxModeProperty, "Item.ActualAppearance.BoxMode");
            chipGroup.SetBinding(ChipGroup.ItemsSourceProperty, "FilterValues");
            // OneWay means selection changes made in the chip group are not written back to
            // SelectedFilterValues through this binding.
            chipGroup.SetBinding(FilterChipGroup.SelectedItemsProperty, "SelectedFilterValues", BindingMode.OneWay);
            // Each chip shows its value's ExtendedDisplayText member instead of the value itself.
            chipGroup.SetValue(ChipGroup.DisplayMemberProperty, "ExtendedDisplayText");

            // The Grid is the template's root view, and the chip group is its only child.
            var grid = new Grid();
            grid.Children.Add(chipGroup);
            return grid;
        });
    }
}
