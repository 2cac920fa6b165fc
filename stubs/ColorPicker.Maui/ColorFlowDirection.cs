// Stand-in for ColorPicker.Maui.ColorFlowDirection (ColorPicker.Maui).
namespace ColorPicker.Maui;

/// <summary>Which way the hues run across the picker.</summary>
public enum ColorFlowDirection
{
    Horizontal,
    Vertical
}
