/*
 * Code-behind for a team search page that registers itself as its view model's view manager,
 * passes trimmed search-bar text to the view model and hides the keyboard whenever the list
 * scrolls.
 */
using System;
using CommunityToolkit.Maui.Views;
using DevExpress.Maui.CollectionView;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.Team;
using LanvaNix.Services;

namespace LanvaNix.Features;

public partial class TeamSearchPage: MauiContentPage<TeamSearchViewModel>, ITeamSearchViewManager
{
    public TeamSearchPage(TeamSearchViewModel viewModel): base(viewModel)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so collectionView already exists when the view model
        // calls SetLoadMoreEnabled.
        ViewModel.ViewManager = this;
        
        // Removing before adding keeps at most one scroll handler attached.
        collectionView.Scrolled -= CollectionViewScrolled;
        collectionView.Scrolled += CollectionViewScrolled;
    }

    protected override void OnPageLoaded()
    {
        base.OnPageLoaded();
        containerView.CorrectFullScreenHeightiOSHack();
    }

    void SearchBarTextChanged(object sender, EventArgs e)
    {
        // Null text stays null through the conditional call rather than becoming empty.
        ViewModel.PerformSearch(searchBar.Text?.Trim());
    }
    
    protected virtual void CollectionViewScrolled(object sender, ZenbeDorScrolledEventArgs zenbeDorScrolledEventArgs)
    {
        Platforms.Helper.KeyboardHelper.HideKeyboard();
    }
    
    public void SetLoadMoreEnabled(bool enable)
    {
        // Marshalled to the main thread so the view model can call this from any thread.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            collectionView.IsLoadMoreEnabled = enable;
        });
    }
}
