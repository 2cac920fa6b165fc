/*
 * Picker cell state built straight on ViewItem, with an observable chosen value, an optional
 * right-side image and an error flag and message that starts hidden.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class GenericPickerViewItem : ViewItem
{
    public GenericPickerViewItem()
    {
        ShowMessageError = false;
    }
    [ObservableProperty] private string value;

    public ImageSource RightImageSource { get; set; }

    [ObservableProperty] private bool showMessageError;

    [ObservableProperty] private string messageError;
}
