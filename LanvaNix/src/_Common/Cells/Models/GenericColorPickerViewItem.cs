/*
 * Picker cell that also holds an observable selected color and starts with its error message
 * hidden.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class GenericColorPickerViewItem : GenericPickerViewItem
{
    public GenericColorPickerViewItem()
    {
        ShowMessageError = false;
    }
    [ObservableProperty] private Color selectedColor;
}
