/*
 * Lets the user pick a color: the incoming query value "Color" sets SelectedColor, and OnAppearing
 * then shows it in a swatch and a hex label. After that, picker changes update the same display,
 * and the Select toolbar item sends SelectedColor back to the previous page.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Utils;
using LanvaNix.Resources.Strings;
using System.Runtime.CompilerServices;

namespace LanvaNix._Common.Cells;

[QueryProperty("SelectedColor", "Color")]
public partial class MauiColorPickerPage
{
    /// <summary>
    /// Stays false until the first PickedColorChanged event has passed.
    /// </summary>
    protected bool init;

    public MauiColorPickerPage()
    {
        InitializeComponent();

        ToolbarItems.Add(new ToolbarItem()
        {
            Text = AppRes.Select,
            Command = ClosePickerCommand
        });
        Title = AppRes.SelectColor;
    }

    public Color SelectedColor { get; set; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (SelectedColor != null)
        {
            UpdateColorItems(SelectedColor);
        }
    }

    [RelayCommand]
    protected virtual void ClosePicker()
    {
        // Returns the color under the same "Color" key it arrived with, so the calling page can
        // read it back the same way.
        LanvaNix._Common.Utils.Navigation.NavigateBack(new Dictionary<string, object> { { "Color", SelectedColor } }, "..");
    }

    private void ColorPicker_PickedColorChanged(object sender, ColorPicker.Maui.PickedColorChangedEventArgs e)
    {
        // The first picker event is skipped, so it cannot overwrite the color that came in with
        // the query.
        if (init)
        {
            UpdateColorItems(e.NewPickedColorValue);
        }

        init = true;
    }

    protected virtual void UpdateColorItems(Color color)
    {
        if (color == null)
        {
            return;
        }

        SelectedColor = color;

        var colorBox = FindByName("colorBox") as Frame;
        // If either named element is missing, only that display step is skipped.
        if (colorBox != null)
        {
            colorBox.BackgroundColor = SelectedColor;
        }

        var colorHex = FindByName("colorHex") as Label;
        if (colorHex != null)
        {
            const double MID_POINT = 0.5;
            // Dark colors (luminosity below 0.5) get white text and lighter ones get black, so the
            // hex stays readable on the swatch.
            var textColor = SelectedColor.GetLuminosity() < MID_POINT ? Colors.White : Colors.Black;
            colorHex.TextColor = textColor;
            colorHex.Text = SelectedColor.ToHex();
        }
    }
}
