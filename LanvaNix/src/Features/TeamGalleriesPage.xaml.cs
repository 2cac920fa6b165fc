/*
 * A MAUI page that receives its view model and passes it to the base class.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LanvaNix._Common;
using LanvaNix.Services;

namespace LanvaNix.Features;

public partial class TeamGalleriesPage : MauiContentPage<TeamGalleriesViewModel>
{
    public TeamGalleriesPage(TeamGalleriesViewModel viewModel) : base(viewModel)
    {
        // Builds the controls declared in this page's XAML.
        InitializeComponent();
    }
}
