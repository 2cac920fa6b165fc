/*
 * Builds a grid holding one filter chip group whose layout, colors, corner radius, font size and
 * box mode are bound to an `Item.ActualAppearance` path. Its chips are bound to `FilterValues`,
 * and the user's selection is bound to `SelectedFilterValues`. These paths resolve against
 * whatever binding context the returned grid inherits.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal
{
    public partial class FilteringUIResourceDictionary : ResourceDictionary
    {
        /// <summary>
        /// Each call creates a new grid and chip group, so no instance is shared between uses of
        /// the template.
        /// </summary>
        static object LoadFilterChipGroupTemplate()
        {
            var chipGroup = new FilterChipGroup();
            var grid = new Grid();
            // Zero margin and padding let the chips sit flush with the grid edges.
            chipGroup.SetValue(View.MarginProperty, new Thickness(0d));
            chipGroup.SetValue(ChipGroup.PaddingProperty, new Thickness(0d));
            // Paths are relative to the inherited binding context, so it must expose `Item`.
            chipGroup.SetBinding(ChipGroup.IsMultilineProperty, new Binding("Item.IsMultiline"));
            chipGroup.SetBinding(ChipGroup.ChipTextColorProperty, new Binding("Item.ActualAppearance.ChipTextColor"));
            chipGroup.SetBinding(ChipGroup.ChipBackgroundColorProperty, new Binding("Item.ActualAppearance.ChipBackgroundColor"));
            chipGroup.SetBinding(ChipGroup.ChipBorderColorProperty, new Binding("Item.ActualAppearance.ChipBorderColor"));
            chipGroup.SetBinding(SelectableChipGroup.ChipSelectedTextColorProperty, new Binding("Item.ActualAppearance.ChipSelectedTextColor"));
            chipGroup.SetBinding(SelectableChipGroup.ChipSelectedBackgroundColorProperty, new Binding("Item.ActualAppearance.ChipSelectedBackgroundColor"));
            chipGroup.SetBinding(SelectableChipGroup.ChipSelectedBorderColorProperty, new Binding("Item.ActualAppearance.ChipSelectedBorderColor"));
            chipGroup.SetBinding(ChipGroup.ChipCornerRadiusProperty, new Binding("Item.ActualAppearance.ChipCornerRadius"));
            chipGroup.SetBinding(ChipGroup.ChipFontSizeProperty, new Binding("Item.ActualAppearance.ChipFontSize"));
            chipGroup.SetBinding(ChipGroup.BoxModeProperty, new Binding("Item.ActualAppearance.BoxMode"));
            chipGroup.SetBinding(ChipGroup.ItemsSourceProperty, new Binding("FilterValues"));
            // TwoWay mode writes chip selections back to `SelectedFilterValues`.
            chipGroup.SetBinding(FilterChipGroup.SelectedItemsProperty, new Binding("SelectedFilterValues", BindingMode.TwoWay));
            // Each chip shows its filter value's `ExtendedDisplayText` member as its text.
            chipGroup.SetValue(ChipGroup.DisplayMemberProperty, "ExtendedDisplayText");
            grid.Children.Add(chipGroup);
            return grid;
        }
    }
}
