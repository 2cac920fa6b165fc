// Stand-in for ColorPicker.Maui.PickedColorChangedEventArgs (ColorPicker.Maui).
using Microsoft.Maui.Graphics;

namespace ColorPicker.Maui;

public class PickedColorChangedEventArgs : EventArgs
{
    public PickedColorChangedEventArgs(Color? oldPickedColorValue, Color? newPickedColorValue)
    {
        OldPickedColorValue = oldPickedColorValue;
        NewPickedColorValue = newPickedColorValue;
    }

    public Color? OldPickedColorValue { get; }
    public Color? NewPickedColorValue { get; }
}
