/*
 * A MAUI content view whose layout comes entirely from its paired XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

using LanvaNix.Services;

namespace LanvaNix.Features.Team;

public partial class FanBannerCell : ContentView
{
    public FanBannerCell()
    {
        // Builds the XAML-declared children; named elements stay unset until this runs.
        InitializeComponent();
    }
}
