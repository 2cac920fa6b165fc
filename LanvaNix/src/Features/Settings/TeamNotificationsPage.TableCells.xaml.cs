/*
 * Builds the settings table on load by passing a fixed list of cell kinds to a new view model's
 * Data method and showing the result.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Settings;

public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
    #region ENUMS

    public enum CellType
    {
        SEGMENT_HEADER,
        ENTRY_HEADER,
        SUBCATEGORY_HEADER,
        TOGGLE,
        SELECTOR,
        BUTTON
    }

    #endregion

    #region PROPERTIES

    /// <summary>
    /// Each read creates a new array, and this order is the order passed to Data.
    /// </summary>
    public CellType[] Cells => new CellType[]
    {
        CellType.SELECTOR,
        CellType.SEGMENT_HEADER,
        CellType.ENTRY_HEADER,
        CellType.TOGGLE
    };

    #endregion

    #region Methods

    public override async Task OnLoadedAsync()
    {
        // The chained assignment gives the table and _viewModel.Items the same collection.
        _tblItems.ItemsSource = _viewModel.Items = new TeamNotificationsViewModel().Data(Cells);
        _tblItems.IsVisible = true;
    }
    #endregion
}
