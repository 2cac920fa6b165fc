/*
 * Shows a roster screen that switches between a players list and a staff list, with an optional ad
 * banner. The constructor registers the page as the view model's view manager, so the view model
 * can call SetLoadingAdAnimation and CheckAdsSection. Every appearance after the first reloads the
 * data. Each appearance also reapplies the ad layout from remote config, which counts as off when
 * the config is absent, and tries to show an in-app review prompt. The two toggle handlers slide a
 * selection box over 300 ms, then flip IsStaffView and reload.
 */
using LanvaNix._Common;
using LanvaNix.Services.RateApp;

namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
{
    /// <summary>
    /// Stays false until the first appearance, so that appearance does not trigger a reload.
    /// </summary>
    private bool hasLoaded;

    public RosterPage(RosterViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        ViewModel.ViewManager = this;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        if (hasLoaded)
            ViewModel.ReloadPage();

        hasLoaded = true;

        var showAds = RemoteConfig.Current?.AppAdsEnabled ?? false;
        CheckAdsSection(showAds);

        ReviewApp.Instance.TryShowInAppReview("RateAppShowOnDemandKey");
    }

    private void PlayersBtnClicked(object sender, EventArgs e)
    {
        // If the players view is already active, there is nothing to switch.
        if (!ViewModel.IsStaffView)
            return;

        playersBtn.TextColor = Colors.White;
        staffBtn.TextColor = Colors.Black;

        Task.Run(async () =>
        {
            await bgSelectionBox.TranslateTo(0, 0, 300, Easing.Linear);

            ViewModel.IsStaffView = false;
            ViewModel.ReloadPage();
        });
    }

    private void StaffBtnClicked(object sender, EventArgs e)
    {
        if (ViewModel.IsStaffView)
            return;

        playersBtn.TextColor = Colors.Black;
        staffBtn.TextColor = Colors.White;

        Task.Run(async () =>
        {
            // Moving by the box width plus both horizontal margins places it over the staff
            // button. For example, a width of 100 with margins of 5 and 5 moves it 110.
            await bgSelectionBox.TranslateTo(
                bgSelectionBox.Width + bgSelectionBox.Margin.Left + bgSelectionBox.Margin.Right,
                0, 300, Easing.Linear);

            ViewModel.IsStaffView = true;
            ViewModel.ReloadPage();
        });
    }

    public void SetLoadingAdAnimation(bool enable)
    {
        if (adsView is not null)
            adsView.IsLoading = enable;
    }

    public void CheckAdsSection(bool show)
    {
        // Row 2 holds the ad banner: it is 0 high without ads and 70 high with them.
        var rowDefinition = new RowDefinitionCollection
        {
            new RowDefinition { Height = 45 },
            new RowDefinition { Height = 50 },
            new RowDefinition { Height = 0 },
            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
            new RowDefinition { Height = 45 }
        };

        var rowDefinitionWithAds = new RowDefinitionCollection
        {
            new RowDefinition { Height = 45 },
            new RowDefinition { Height = 50 },
            new RowDefinition { Height = 70 },
            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
            new RowDefinition { Height = 45 }
        };

        // The list's top margin clears the header rows. It is 96 without ads and 170 with ads,
        // which is 74 more.
        var margins = new Thickness(0, 96, 0, 45);
        var marginsWithAds = new Thickness(0, 170, 0, 45);

        // The layout changes are posted to the main thread, so callers on other threads can use
        // this method.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (show)
            {
                container.RowDefinitions = rowDefinitionWithAds;
                collectionView.Margin = marginsWithAds;
                adsView.IsVisible = true;
                // Showing ads starts the loading animation, which SetLoadingAdAnimation can turn
                // off.
                adsView.IsLoading = true;
            }
            else
            {
                container.RowDefinitions = rowDefinition;
                collectionView.Margin = margins;
                adsView.IsVisible = false;
            }
        });
    }
}
