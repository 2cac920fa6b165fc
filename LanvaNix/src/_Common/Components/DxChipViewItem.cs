/*
 * Holds the display settings that DxChipComponent copies onto its chip. Each field becomes a
 * change-notifying property through the MVVM toolkit generator. The default text, icon and
 * background colors are looked up from app resources by key.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;

namespace LanvaNix._Common.Components;

public partial class DxChipViewItem : ViewItem
{
    /// <summary>
    /// Stays false until set, so a freshly created item renders as a hidden chip.
    /// </summary>
    [ObservableProperty] private bool showChip = false;
    [ObservableProperty] private string text = string.Empty;
    [ObservableProperty] private Color textColor = ColorUtil.GetColorFromResource("TextPrimaryLight");
    [ObservableProperty] private double fontSize = -1;
    [ObservableProperty] private Thickness padding = new(10, 6);
    [ObservableProperty] private FontAttributes fontAttributes;
    [ObservableProperty] private Color backgroundColor = ColorUtil.GetColorFromResource("ChipComponentDefaultBackground");
    [ObservableProperty] private int cornerRadius = 20;
    [ObservableProperty] private int borderThickness;
    [ObservableProperty] private Color borderColor = Colors.Gray;

    [ObservableProperty] private ImageSource startIcon;
    [ObservableProperty] private Color startIconColor = ColorUtil.GetColorFromResource("TextPrimaryLight");
    /// <summary>
    /// A zero height makes ChangeContent leave the chip's icon size unchanged.
    /// </summary>
    [ObservableProperty] private Size startIconSize = new(0);

    [ObservableProperty] private ImageSource endIcon;
    [ObservableProperty] private Color endIconColor = ColorUtil.GetColorFromResource("TextPrimaryLight");

    /// <summary>
    /// While this is null, the chip shows no pressed-state change or ripple.
    /// </summary>
    [ObservableProperty] private ICommand tapCommand;

}
