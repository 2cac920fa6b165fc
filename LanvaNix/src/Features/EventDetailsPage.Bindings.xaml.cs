/*
 * Supplies factory methods that build a cell template and bindings to EventDetailsViewModel
 * properties, with paths taken from nameof so they follow property renames.
 */
using Microsoft.Maui.Controls;
using LanvaNix.Features.Schedules.Cells;
namespace LanvaNix.Features;


public partial class EventDetailsPage : IEventDetailsViewManager
{
    /// <summary>
    /// The factory runs once per realized cell, so each cell gets its own MapCell.
    /// </summary>
    static DataTemplate CreateMapCellTemplate() => new DataTemplate(() => new MapCell());

    static Binding CreateTeamNameBinding() => new Binding(nameof(EventDetailsViewModel.TeamName));

    static Binding CreateSubtitleBinding() => new Binding(nameof(EventDetailsViewModel.Subtitle));
    /// <summary>
    /// TwoWay lets the control write changes back to the view model.
    /// </summary>
    static Binding CreateTabItemsBinding() => new Binding(nameof(EventDetailsViewModel.TabItems), BindingMode.TwoWay);
    static Binding CreateSelectedTabIndexBinding() => new Binding(nameof(EventDetailsViewModel.SelectedTabIndex), BindingMode.TwoWay);

    static Binding CreateIsTabsRefreshingBinding() => new Binding(nameof(EventDetailsViewModel.IsTabsRefreshing), BindingMode.TwoWay);

    static Binding CreateTabBarItemsBinding() => new Binding(nameof(EventDetailsViewModel.TabBarItems));
}
