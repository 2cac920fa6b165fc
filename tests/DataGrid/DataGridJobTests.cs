/*
 * Checks a DevExpress DataGridView bound to a list of stat rows: a custom sort that pins "Team
 * Record" first, grouping with group and total sums, grouping on values that share a first letter,
 * and an unbound column filled from an event. Grid builds the shared four-row grid and places it
 * on a page. Visible reads one column's values in on-screen order by turning each visible index
 * into a row handle. The sort and group tests call SortBy or GroupBy only after Grid has given the
 * grid its page.
 */
using Xunit;
using DevExpress.Maui.Core;
using DevExpress.Maui.DataGrid;
using Microsoft.Maui.Controls;

namespace LanvaNix.Tests.DataGrid;

/// <summary>The data grid over a list, as the stats and standings pages use it: custom sort, grouping, summaries, unbound columns.</summary>
public class DataGridJobTests
{
    public record StatRow(string Module, string Title, int Value);

    /// <summary>
    /// The rows come back through the out parameter so a test can look up a row handle from its
    /// item, as the unbound column test does with rows[3].
    /// </summary>
    private static DataGridView Grid(out List<StatRow> rows)
    {
        rows = new List<StatRow>
        {
            new("Scoring", "Goals", 3),
            new("Team Record", "Wins", 5),
            new("Defense", "Saves", 2),
            new("Scoring", "Assists", 7),
        };
        var grid = new DataGridView();
        // SortMode Custom on Module is what routes Module comparisons through the CustomSort
        // handler below; Title and Value keep the grid's own ordering.
        grid.Columns.Add(new TextColumn { FieldName = nameof(StatRow.Module), SortMode = DataSortMode.Custom });
        grid.Columns.Add(new TextColumn { FieldName = nameof(StatRow.Title) });
        grid.Columns.Add(new NumberColumn { FieldName = nameof(StatRow.Value) });
        // The stats page's rule: the team record sorts first, whatever the direction.
        grid.CustomSort += (_, e) =>
        {
            var first = "Team Record".Equals(e.Value1) && !"Team Record".Equals(e.Value2);
            var second = !"Team Record".Equals(e.Value1) && "Team Record".Equals(e.Value2);
            // Only a pair with exactly one "Team Record" gets a forced result. For example,
            // ("Defense", "Team Record") sets second, giving 1, so Team Record goes before
            // Defense. Any other pair, including two Team Records, keeps e.Result as the grid
            // computed it.
            e.Result = first ? -1 : second ? 1 : e.Result;
        };
        grid.ItemsSource = rows;
        // Placed on a page, as the stats page holds it: the grid binds its data once it has a parent.
        _ = new ContentPage { Content = grid };
        return grid;
    }

    /// <summary>
    /// Values are read in display order, so sorting and grouping show up in the list this returns.
    /// </summary>
    private static List<object> Visible(DataGridView grid, string field) =>
        Enumerable.Range(0, grid.VisibleRowCount).Select(i => grid.GetCellValue(grid.GetRowHandleByVisibleIndex(i), field)).ToList();

    [Fact]
    public void A_custom_sort_puts_the_team_record_first_and_leaves_the_rest_to_the_grid()
    {
        var grid = Grid(out _);
        grid.SortBy(nameof(StatRow.Module));
        // Team Record is pinned first, Defense comes before Scoring by the grid's normal text
        // order, and the two Scoring rows sit next to each other.
        Assert.Equal(new object[] { "Team Record", "Defense", "Scoring", "Scoring" }, Visible(grid, nameof(StatRow.Module)));
    }

    [Fact]
    public void Grouping_gives_group_rows_with_their_summaries_and_a_total()
    {
        var grid = Grid(out _);
        grid.GroupSummaries.Add(new GridColumnSummary { FieldName = nameof(StatRow.Value), Type = DataSummaryType.Sum });
        var total = new GridColumnSummary { FieldName = nameof(StatRow.Value), Type = DataSummaryType.Sum };
        grid.TotalSummaries.Add(total);
        grid.GroupBy(nameof(StatRow.Module));

        // This walks every visible row and keeps only the group rows, whose order follows the same
        // custom sort on Module.
        var groups = Enumerable.Range(0, grid.VisibleRowCount).Select(grid.GetRowHandleByVisibleIndex).Where(grid.IsGroupRow).ToList();
        Assert.Equal(new object[] { "Team Record", "Defense", "Scoring" }, groups.Select(grid.GetGroupValue));
        // groups[2] is Scoring, holding Goals 3 and Assists 7, so it has 2 children and sums to
        // 10. The total sums all four rows: 3+5+2+7 = 17.
        var scoring = groups[2];
        Assert.Equal(2, grid.GetChildRowCount(scoring));
        // The summary comes back as an object, so it is converted to decimal before being compared
        // with a number.
        Assert.Equal(10m, Convert.ToDecimal(grid.GetGroupSummaryValue(scoring, grid.GroupSummaries[0])));
        Assert.Equal(17m, Convert.ToDecimal(grid.GetTotalSummaryValue(total)));
    }

    [Fact]
    public void Grouping_a_text_column_keeps_values_with_the_same_first_letter_apart()
    {
        // This grid is built without the custom sort. "Scoring" and "Special Teams" share the
        // letter S, and the test expects two separate groups.
        var grid = new DataGridView();
        grid.Columns.Add(new TextColumn { FieldName = nameof(StatRow.Module) });
        grid.Columns.Add(new TextColumn { FieldName = nameof(StatRow.Title) });
        grid.ItemsSource = new List<StatRow> { new("Scoring", "Goals", 3), new("Special Teams", "Returns", 1) };
        _ = new ContentPage { Content = grid };
        grid.GroupBy(nameof(StatRow.Module));

        var groups = Enumerable.Range(0, grid.VisibleRowCount).Select(grid.GetRowHandleByVisibleIndex).Where(grid.IsGroupRow);
        Assert.Equal(new object[] { "Scoring", "Special Teams" }, groups.Select(grid.GetGroupValue));
    }

    [Fact]
    public void An_unbound_column_shows_what_the_handler_gives_for_each_item()
    {
        var grid = Grid(out var rows);
        // The handler fills a value only when the grid asks for data (IsGetData) and the item is a
        // StatRow. It joins Title and Value into the text.
        grid.CustomUnboundData += (_, e) =>
        {
            if (e.IsGetData && e.Item is StatRow row) e.Value = $"{row.Title}: {row.Value}";
        };
        grid.Columns.Add(new TextColumn { FieldName = "Label", UnboundType = UnboundDataType.String });

        // rows[3] is Assists with 7, so both the stored value and the display text should read
        // "Assists: 7".
        var handle = grid.FindRowHandle(rows[3]);
        Assert.Equal("Assists: 7", grid.GetCellValue(handle, "Label"));
        Assert.Equal("Assists: 7", grid.GetCellDisplayText(handle, "Label"));
    }
}
