// Stand-in for ColorPicker.Maui.ColorPicker (ColorPicker.Maui): a colour spectrum with a pointer ring. Nothing
// is drawn here, but the pointer's place (in units of the picker's size, 0 to 1) and the picked colour follow
// each other: moving the pointer picks the colour under it, and setting the colour moves the pointer to it.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ColorPicker.Maui;

public class ColorPicker : ContentView
{
    public static readonly BindableProperty PickedColorProperty =
        BindableProperty.Create(nameof(PickedColor), typeof(Color), typeof(ColorPicker), null,
            propertyChanged: (b, o, n) => ((ColorPicker)b).OnPickedColorChanged((Color?)o, (Color?)n));

    public static readonly BindableProperty ColorFlowDirectionProperty =
        BindableProperty.Create(nameof(ColorFlowDirection), typeof(ColorFlowDirection), typeof(ColorPicker), ColorFlowDirection.Horizontal,
            propertyChanged: (b, o, n) => ((ColorPicker)b).PickFromPointer());

    public static readonly BindableProperty ColorSpectrumStyleProperty =
        BindableProperty.Create(nameof(ColorSpectrumStyle), typeof(ColorSpectrumStyle), typeof(ColorPicker), ColorSpectrumStyle.HueToShadeStyle,
            propertyChanged: (b, o, n) => ((ColorPicker)b).PickFromPointer());

    public static readonly BindableProperty PointerRingDiameterUnitsProperty =
        BindableProperty.Create(nameof(PointerRingDiameterUnits), typeof(double), typeof(ColorPicker), 0.6);

    public static readonly BindableProperty PointerRingBorderUnitsProperty =
        BindableProperty.Create(nameof(PointerRingBorderUnits), typeof(double), typeof(ColorPicker), 0.3);

    public static readonly BindableProperty PointerRingPositionXUnitsProperty =
        BindableProperty.Create(nameof(PointerRingPositionXUnits), typeof(double), typeof(ColorPicker), 0.5,
            coerceValue: (b, v) => Math.Clamp((double)v, 0, 1),
            propertyChanged: (b, o, n) => ((ColorPicker)b).PickFromPointer());

    public static readonly BindableProperty PointerRingPositionYUnitsProperty =
        BindableProperty.Create(nameof(PointerRingPositionYUnits), typeof(double), typeof(ColorPicker), 0.5,
            coerceValue: (b, v) => Math.Clamp((double)v, 0, 1),
            propertyChanged: (b, o, n) => ((ColorPicker)b).PickFromPointer());

    bool updating;

    public ColorPicker()
    {
        PickFromPointer();
    }

    public event EventHandler<PickedColorChangedEventArgs>? PickedColorChanged;

    public Color? PickedColor
    {
        get => (Color?)GetValue(PickedColorProperty);
        set => SetValue(PickedColorProperty, value);
    }

    public ColorFlowDirection ColorFlowDirection
    {
        get => (ColorFlowDirection)GetValue(ColorFlowDirectionProperty);
        set => SetValue(ColorFlowDirectionProperty, value);
    }

    public ColorSpectrumStyle ColorSpectrumStyle
    {
        get => (ColorSpectrumStyle)GetValue(ColorSpectrumStyleProperty);
        set => SetValue(ColorSpectrumStyleProperty, value);
    }

    public double PointerRingDiameterUnits
    {
        get => (double)GetValue(PointerRingDiameterUnitsProperty);
        set => SetValue(PointerRingDiameterUnitsProperty, value);
    }

    public double PointerRingBorderUnits
    {
        get => (double)GetValue(PointerRingBorderUnitsProperty);
        set => SetValue(PointerRingBorderUnitsProperty, value);
    }

    public double PointerRingPositionXUnits
    {
        get => (double)GetValue(PointerRingPositionXUnitsProperty);
        set => SetValue(PointerRingPositionXUnitsProperty, value);
    }

    public double PointerRingPositionYUnits
    {
        get => (double)GetValue(PointerRingPositionYUnitsProperty);
        set => SetValue(PointerRingPositionYUnitsProperty, value);
    }

    /// <summary>Hue runs along the flow direction (0 to 1 = red round to red); the style's gradient runs across it.</summary>
    (double Along, double Across) PointerAxes => ColorFlowDirection == ColorFlowDirection.Horizontal
        ? (PointerRingPositionXUnits, PointerRingPositionYUnits)
        : (PointerRingPositionYUnits, PointerRingPositionXUnits);

    void PickFromPointer()
    {
        if (updating)
            return;
        var (along, across) = PointerAxes;
        updating = true;
        try
        {
            PickedColor = ColorAt(along, across, ColorSpectrumStyle);
        }
        finally
        {
            updating = false;
        }
    }

    void OnPickedColorChanged(Color? oldColor, Color? newColor)
    {
        if (!updating && newColor is not null)
            MovePointerTo(newColor);
        PickedColorChanged?.Invoke(this, new PickedColorChangedEventArgs(oldColor, newColor));
    }

    void MovePointerTo(Color color)
    {
        var along = color.GetHue();
        var across = AcrossFor(color.GetLuminosity(), ColorSpectrumStyle);
        updating = true;
        try
        {
            if (ColorFlowDirection == ColorFlowDirection.Horizontal)
                (PointerRingPositionXUnits, PointerRingPositionYUnits) = (along, across ?? PointerRingPositionYUnits);
            else
                (PointerRingPositionYUnits, PointerRingPositionXUnits) = (along, across ?? PointerRingPositionXUnits);
        }
        finally
        {
            updating = false;
        }
    }

    /// <summary>The colour at a place of the spectrum: the pure hue blended toward white (tint) or black (shade).</summary>
    static Color ColorAt(double hue, double across, ColorSpectrumStyle style)
    {
        var pure = Color.FromHsla(hue, 1, 0.5);
        return style switch
        {
            ColorSpectrumStyle.HueOnlyStyle => pure,
            ColorSpectrumStyle.HueToShadeStyle => Blend(pure, Colors.Black, across),
            ColorSpectrumStyle.ShadeToHueStyle => Blend(Colors.Black, pure, across),
            ColorSpectrumStyle.HueToTintStyle => Blend(pure, Colors.White, across),
            ColorSpectrumStyle.TintToHueStyle => Blend(Colors.White, pure, across),
            ColorSpectrumStyle.TintToHueToShadeStyle => across < 0.5
                ? Blend(Colors.White, pure, across * 2)
                : Blend(pure, Colors.Black, (across - 0.5) * 2),
            ColorSpectrumStyle.ShadeToHueToTintStyle => across < 0.5
                ? Blend(Colors.Black, pure, across * 2)
                : Blend(pure, Colors.White, (across - 0.5) * 2),
            _ => pure
        };
    }

    /// <summary>Where across the spectrum a colour of this luminosity lies; null when the style has no such gradient.</summary>
    static double? AcrossFor(double luminosity, ColorSpectrumStyle style)
    {
        double? across = style switch
        {
            ColorSpectrumStyle.HueToShadeStyle => 1 - 2 * luminosity,
            ColorSpectrumStyle.ShadeToHueStyle => 2 * luminosity,
            ColorSpectrumStyle.HueToTintStyle => 2 * luminosity - 1,
            ColorSpectrumStyle.TintToHueStyle => 2 - 2 * luminosity,
            ColorSpectrumStyle.TintToHueToShadeStyle => 1 - luminosity,
            ColorSpectrumStyle.ShadeToHueToTintStyle => luminosity,
            _ => null
        };
        return across is { } a ? Math.Clamp(a, 0, 1) : null;
    }

    static Color Blend(Color from, Color to, double amount)
    {
        var t = (float)Math.Clamp(amount, 0, 1);
        return new Color(
            from.Red + (to.Red - from.Red) * t,
            from.Green + (to.Green - from.Green) * t,
            from.Blue + (to.Blue - from.Blue) * t);
    }
}
