using DevExpress.Maui.DataGrid;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Features;

/// <summary>
/// The main stats view.
/// </summary>
public partial class StatsPage : MauiContentPage<StatsViewModel>, IStatsViewManager
{
    #region Constructor

    /// <summary>
    /// Init a new instance.
    /// </summary>
    /// <param name="viewModel"></param>
    public StatsPage(StatsViewModel viewModel) : base(viewModel)
    {
        this.InitializeComponent();
        BindingContext = viewModel;
        // The view model calls back through this page to hide ad rows.
        ViewModel!.ViewManager = this;
    }

    #endregion
    
    #region Overrides

    /// <inheritdoc />
    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Ads stay hidden when no remote config has loaded yet.
        var showAds = _Common.RemoteConfig.Current?.AppAdsEnabled ?? false;
        CheckAdsSection(showAds);
        
        // Try show Rate app pop up
        Services.RateApp.ReviewApp.Instance.TryShowInAppReview("RateAppShowOnDemandKey");
    }

    #endregion

    #region Button Events

    private void PlayerStatsBtnClicked(object sender, EventArgs e)
    {
        playersStatsBtn.TextColor = Colors.White;
        teamStatsBtn.TextColor = Colors.Black;
        // The animation runs off the click handler, and the tab switch happens only after the
        // slide finishes. Rapid taps can therefore start animations that overlap.
        Task.Run(async Task () => 
        {
            // Translate condition control
            await bgSelectionBox.TranslateTo(0, 0, 300, Easing.Linear);

            // Switch tab
            ViewModel!.TabSwitched(isSwitchingToTeamStatsView: false);
        });
    }

    private void TeamStatsBtnClicked(object sender, EventArgs e)
    {
        playersStatsBtn.TextColor = Colors.Black;
        teamStatsBtn.TextColor = Colors.White;
        Task.Run(async Task () 
                 => {
                     // Translate condition control
                     await bgSelectionBox.TranslateTo(bgSelectionBox.Width + bgSelectionBox.Margin.Left + bgSelectionBox.Margin.Right, 0, 300, Easing.Linear);

                     // Switch tab
                     ViewModel!.TabSwitched(isSwitchingToTeamStatsView: true);
                 });
    }

    #endregion
    
    #region DxDataGridView_OnCustomSort
    /// <summary>
    /// Workaround for make Team Record on the row above / on the bottom of the table
    /// </summary>
    private void DxDataGridView_OnCustomSort(object sender, CustomSortEventArgs e)
    {
        if (!ViewModel.IsOnTeamStats)
            return;
        
        // Only the title column is reordered. Sorting on any other column leaves the team record
        // row where the grid puts it.
        if (e.Column.FieldName != nameof(ITeamStat.StatModuleTitle))
            return;

        // The label is matched ignoring case. A null Value1 or Value2 would throw here.
        var col1IsTeamRecod = e.Value1.ToString().EqualsIgnoreCase("Team Record");
        var col2IsTeamRecod = e.Value2.ToString().EqualsIgnoreCase("Team Record");
        
        // The team record row sorts before any other row whatever the sort direction. When both
        // rows or neither row is the team record, the grid's own comparison result is kept.
        e.Result = col1IsTeamRecod && !col2IsTeamRecod 
                       ? -1 
                       : !col1IsTeamRecod && col2IsTeamRecod
                           ? 1
                           : e.Result;
    }

    #endregion
    
    #region Refresh View

    private void RefreshView_OnRefreshing(object sender, EventArgs e)
    {
        ViewModel?.PullToRefresh();
    }

    #endregion
    
    #region Ads
    
    /// <summary>
    /// Check if ads section should be hidden on not
    /// </summary>
    protected virtual void CheckAdsSection(bool showAds)
    {
        var rowDefinitionWithAds = new RowDefinitionCollection(
            new RowDefinition(45.5), // HeadingSection
            new RowDefinition(50),   // StatsGroupSection
            new RowDefinition(70),   // ad section
            new RowDefinition(0.5),  // Divider section
            new RowDefinition(GridLength.Star),    // Chart section
            new RowDefinition(115));  // Ad bottom section

        var rowDefinitionWithoutAds = new RowDefinitionCollection(
            new RowDefinition(45.5), // HeadingSection
            new RowDefinition(50),   // StatsGroupSection
            new RowDefinition(0d),   // ad section
            new RowDefinition(0.5),  // Divider section
            new RowDefinition(GridLength.Star),    // Chart section
            new RowDefinition(0d));  // Ad bottom section
        
        const int viewLeft = 0;
        // 166 is the grid's top offset when the top ad row is shown: 45.5 + 50 + 70 + 0.5 = 166.
        // It must change whenever those row heights change.
        const int viewTop = 166;
        const int viewRight = 0;
        const int viewBottom = 0;
        
        // Dropping the 70-unit top ad row moves the grid up by the same amount: 166 - 70 = 96.
        const int viewTopWithoutAds = viewTop - 70;
        
        var viewMarginWithAds = new Thickness(viewLeft, viewTop, viewRight, viewBottom);
        var viewMarginWithoutAds = new Thickness(viewLeft, viewTopWithoutAds, viewRight, viewBottom);
        
        // Both properties are set in one main-thread callback, so the rows and the margin change
        // together.
        MainThread.BeginInvokeOnMainThread(() => // MUST to be safe thread for the grid control
        {
            gridContainer.RowDefinitions = showAds ? rowDefinitionWithAds : rowDefinitionWithoutAds;
            TeamStatsDxDataGridView.Margin = showAds ? viewMarginWithAds : viewMarginWithoutAds;
        });
    }

    /// <summary>
    /// Hides the top ad section.
    /// </summary>
    public void HideTopAd()
    {
        var rowDefinitionWithAds = new RowDefinitionCollection(
            new RowDefinition(45.5), // HeadingSection
            new RowDefinition(50),   // StatsGroupSection
            new RowDefinition(0d),   // ad section
            new RowDefinition(0.5),  // Divider section
            new RowDefinition(GridLength.Star),    // Chart section
            gridContainer.RowDefinitions[5]);  // Ad bottom section
        
        const int viewLeft = 0;
        // This is the same 96 as viewTopWithoutAds in CheckAdsSection, so both must be kept in
        // step.
        const int viewTopWithoutAds = 96;
        const int viewRight = 0;
        const int viewBottom = 0;
        
        var viewMarginWithoutAds = new Thickness(viewLeft, viewTopWithoutAds, viewRight, viewBottom);
        
        MainThread.BeginInvokeOnMainThread(() => // MUST to be safe thread for the grid control
        {
            gridContainer.RowDefinitions = rowDefinitionWithAds;
            TeamStatsDxDataGridView.Margin = viewMarginWithoutAds;
        });
    }
    
    /// <summary>
    /// Hides the bottom ad section.
    /// </summary>
    public void HideBottomAd()
    {
        var rowDefinitionWithAds = new RowDefinitionCollection(
            new RowDefinition(45.5), // HeadingSection
            new RowDefinition(50),   // StatsGroupSection
            gridContainer.RowDefinitions[2],    // ad section
            new RowDefinition(0.5),  // Divider section
            new RowDefinition(GridLength.Star),    // Chart section
            new RowDefinition(0d));  // Ad bottom section
        
        MainThread.BeginInvokeOnMainThread(() => // MUST to be safe thread for the grid control
        {
            gridContainer.RowDefinitions = rowDefinitionWithAds;
        });
    }
    
    #endregion
}
