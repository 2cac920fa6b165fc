/*
 * Code-behind for a stats page that passes ad load results to two ad views, destroys both when the
 * page disappears, switches between player and team stats through a view model flag, and hands
 * grid sorting and pull-to-refresh to the view model.
 */
using DevExpress.Maui.DataGrid;

namespace LanvaNix.Features;

public partial class StatsPage : IStatsViewManager
{
    #region Constructors

    public StatsPage(StatsViewModel model) : base(model)
    {
        InitializeComponent();
    }

    #endregion

    #region Methods

    public void AdOnLoaded()
    {
        adsView.OnLoaded();
        bottomAdsView.OnLoaded();
        bottomAdsView.OnLoaded();
        adsView.OnLoaded();
    }

    public void AdOnFailedToLoad()
    {
        adsView.OnFailedToLoad();
        bottomAdsView.OnFailedToLoad();
        bottomAdsView.OnFailedToLoad();
        adsView.OnFailedToLoad();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        
        // Both ad views are destroyed after the base handler runs, each time the page disappears.
        adsView.Destroy();
        bottomAdsView.Destroy();
    }

    #endregion

    #region Event Handlers

    private void PlayerStatsBtnClicked(object? sender, EventArgs e)
    {
        playersStatsBtn.ScaleTo(0.9, 50, Easing.Linear);
        playersStatsBtn.ScaleTo(1, 50, Easing.Linear);

        // The team button sets this same flag back to false.
        this.ViewModel.ShowPlayerStats = true;
    }
    
    private void TeamStatsBtnClicked(object? sender, EventArgs e)
    {
        teamStatsBtn.ScaleTo(0.9, 50, Easing.Linear);
        teamStatsBtn.ScaleTo(1, 50, Easing.Linear);

        this.ViewModel.ShowPlayerStats = false;
    }

    private void DxDataGridView_OnCustomSort(object? sender, CustomSortEventArgs e)
    {
        // The grid's sort event arguments go straight to the view model, which does the sorting.
        ViewModel.GridSort(e);
    }
    
    private void RefreshView_OnRefreshing(object? sender, EventArgs e) => ViewModel.RefreshCommand.Execute(null);

    #endregion
}
