/*
 * A content page whose only work is building its markup-defined controls; the view model given to
 * its constructor goes to the generic base page.
 */
using LanvaNix.Helpers;
using LanvaNix._Common.ViewModels;
using System.Text.Json;
using System.Web;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Plugin.Maui.AppRating;
using Refit;
using Microsoft.Maui.Controls;
using LanvaNix.Features.Account;
using LanvaNix._Common;
using LanvaNix._Common.Views;

namespace LanvaNix.Features;
public partial class CreateAccountPage : MauiContentPage<CreateAccountViewModel>
{
    /// <summary>
    /// The base constructor receives the view model and runs before InitializeComponent.
    /// </summary>
    public CreateAccountPage(CreateAccountViewModel viewModel) : base(viewModel)
    {
        // Builds the page's XAML-declared controls.
        InitializeComponent();
    }
}
