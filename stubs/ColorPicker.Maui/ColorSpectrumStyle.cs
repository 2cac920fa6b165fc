// Stand-in for ColorPicker.Maui.ColorSpectrumStyle (ColorPicker.Maui).
namespace ColorPicker.Maui;

/// <summary>What runs across the hues: the gradient from one edge of the picker to the other.</summary>
public enum ColorSpectrumStyle
{
    HueOnlyStyle,
    HueToShadeStyle,
    ShadeToHueStyle,
    HueToTintStyle,
    TintToHueStyle,
    TintToHueToShadeStyle,
    ShadeToHueToTintStyle
}
