/*
 * Info cell with observable info text, an optional right-side image, and an error flag and
 * message, the flag starting false.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class GenericInfoViewItem : GenericViewItem 
{
    public GenericInfoViewItem()
    {
        ShowMessageError = false;
    }
    [ObservableProperty] private string info;

    public ImageSource RightImageSource { get; set; }

    [ObservableProperty] private bool showMessageError;
    
    [ObservableProperty] private string messageError;
}
