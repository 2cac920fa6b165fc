/*
 * Checks ComboBoxEdit over three teams, with Name displayed and Id as the value. Whichever of
 * SelectedIndex, SelectedItem and SelectedValue is set, the other two follow, and each change
 * raises SelectionChanged. Filter text sent to the data provider narrows the list with StartsWith
 * or Contains, or shows a single empty item when nothing matches. Both tests run inside OnMain.Run
 * on a fresh combo from Create.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using Xunit;

namespace LanvaNix.Tests.DevExpressEditors;

public class ComboBoxEditTests
{
    record Team(int Id, string Name);

    /// <summary>
    /// The list is shared by both tests. Take(0).ToList() below assigns a new empty list, so this
    /// one is not changed.
    /// </summary>
    static readonly List<Team> Teams = new() { new(1, "Rovers"), new(2, "Rangers"), new(3, "United") };

    static ComboBoxEdit Create() => new ComboBoxEdit { ItemsSource = Teams, DisplayMember = "Name", ValueMember = "Id" };

    [Fact]
    public void SelectionByIndexItemOrValue_KeepsTheOthersInStep()
    {
        OnMain.Run(() =>
        {
            var combo = Create();
            int changes = 0;
            combo.SelectionChanged += (s, e) => changes++;

            combo.SelectedIndex = 1;
            Assert.Same(Teams[1], combo.SelectedItem);
            // Index 1 is Rangers, whose Id is 2.
            Assert.Equal(2, combo.SelectedValue);

            // Value 3 is United's Id, so the index moves to 2.
            combo.SelectedValue = 3;
            Assert.Equal(2, combo.SelectedIndex);
            Assert.Same(Teams[2], combo.SelectedItem);

            combo.SelectedItem = Teams[0];
            Assert.Equal(0, combo.SelectedIndex);
            Assert.Equal("Rovers", combo.DataProvider.RequestDisplayText());
            // Each of the three assignments changed the selection, so SelectionChanged fired three
            // times.
            Assert.Equal(3, changes);

            // With an empty source, the selection resets to index -1 and a null item.
            combo.ItemsSource = Teams.Take(0).ToList();
            Assert.Equal(-1, combo.SelectedIndex);
            Assert.Null(combo.SelectedItem);
        });
    }

    // The text typed in the drop-down's filter field reaches the data provider (as the handler passes it).
    [Fact]
    public void FilterText_NarrowsTheListByCondition_AndShowsNoResultsWhenNothingMatches()
    {
        OnMain.Run(() =>
        {
            var combo = Create();
            combo.IsFilterEnabled = true;
            combo.FilterCondition = DataFilterCondition.StartsWith;

            // With StartsWith, "r" matches Rovers and Rangers. The condition is changed before the
            // next filter call, so "ite" is matched with Contains and finds United.
            combo.DataProvider.ApplyFilterText("r");
            Assert.Equal(new[] { "Rovers", "Rangers" }, combo.DataProvider.ItemsSource.Cast<Team>().Select(t => t.Name));
            combo.FilterCondition = DataFilterCondition.Contains;
            combo.DataProvider.ApplyFilterText("ite");
            Assert.Equal(new[] { "United" }, combo.DataProvider.ItemsSource.Cast<Team>().Select(t => t.Name));

            combo.DataProvider.ApplyFilterText("zz");
            // "zz" matches nothing, so the provider shows a single empty item.
            Assert.True(combo.HasEmptyItem);
            Assert.Single((IEnumerable)combo.DataProvider.ItemsSource);

            // An empty filter brings back all three teams.
            combo.DataProvider.ApplyFilterText("");
            Assert.False(combo.HasEmptyItem);
            Assert.Equal(3, combo.DataProvider.ItemsSource.Count);
        });
    }
}
