/*
 * Lays out one roster member's stat module as a two-by-two grid. A header spans the 28-high top
 * row. Below it, a 150-wide name column sits beside a horizontal list of 70-wide stat columns. All
 * bindings have no source, so they read the PlayerStatsModuleCellModel in the cell's binding
 * context. The one template selector builds the rows of both the name column and every stat
 * column.
 */
using LanvaNix._Common.Components;
using LanvaNix.Features.Stats.Cells;

namespace LanvaNix.Features.Roster.cells;

/// <summary>
/// One stat module of a roster member (PlayerStatsModuleCellModel): the module title over a title
/// column (season and game rows) beside one 70-wide column per stat, as RosterMemberDetailsPage's
/// PlayerStatsModuleCellTemplate shows it.
/// </summary>
public class PlayerStatsModuleCell : ContentView
{
    public PlayerStatsModuleCell()
    {
        // A single selector instance is shared, so a row of a given item type looks the same in
        // the names list and in each stat column.
        var templates = new BaseStatTemplateSelctor
        {
            PlayerNameTemplate = new DataTemplate(() => new PlayerNameCell()),
            PlayerStatsHeaderTemplate = new DataTemplate(() => new PlayerStatsHeaderCell()),
            PlayerStatTemplate = new DataTemplate(() => new PlayerStatCell())
        };

        var title = new Label { Padding = new Thickness(16, 5.5), VerticalOptions = LayoutOptions.Center };
        title.SetBinding(Label.TextProperty, nameof(PlayerStatsModuleCellModel.StatModuleTitle));

        var names = new CollectionView { ItemTemplate = templates, VerticalScrollBarVisibility = ScrollBarVisibility.Never };
        names.SetBinding(ItemsView.ItemsSourceProperty, nameof(PlayerStatsModuleCellModel.PlayersNamesItems));
        // Row 1 puts the names below the header, in the fixed 150-wide first column.
        Grid.SetRow(names, 1);

        var stats = new CollectionView
        {
            ItemsLayout = LinearItemsLayout.Horizontal,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
            ItemTemplate = new DataTemplate(() =>
            {
                // Each item of PlayersStatsItems becomes its own vertical list, 70 wide, fed from
                // that item's StatsList.
                var column = new CollectionView { WidthRequest = 70, ItemTemplate = templates };
                column.SetBinding(ItemsView.ItemsSourceProperty, nameof(PlayerStatsListModel.StatsList));
                return column;
            })
        };
        stats.SetBinding(ItemsView.ItemsSourceProperty, nameof(PlayerStatsModuleCellModel.PlayersStatsItems));
        Grid.SetRow(stats, 1);
        Grid.SetColumn(stats, 1);

        var header = new VerticalStackLayout { Children = { new LineSeparatorComponent(), title, new LineSeparatorComponent() } };
        // The header spans both columns, so its separators run across the names and the stats.
        Grid.SetColumnSpan(header, 2);

        var grid = new Grid
        {
            RowDefinitions = { new RowDefinition(28), new RowDefinition(GridLength.Star) },
            ColumnDefinitions = { new ColumnDefinition(150), new ColumnDefinition(GridLength.Star) },
            Children = { header, names, stats }
        };
        // The grid takes its height from the model. The bottom row is star-sized, so the lists get
        // whatever remains after the 28-high header.
        grid.SetBinding(HeightRequestProperty, nameof(PlayerStatsModuleCellModel.HeightRequest));
        Content = grid;
    }
}
