/*
 * Exercises the collection view's grouping, selection and drag-drop rules through xUnit. The
 * grouping theory reads a GroupDescription through its column interface and needs no UI thread.
 * The other tests build a ZenbeDor inside OnMain, set it as a ContentPage's content, then change
 * its source or query its visible indexes. The selection tests check that selections no longer in
 * the source are dropped and that the selected row reports its own view type. The drag-drop test
 * checks that nothing can be moved above the first group header.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.CollectionView.Internal;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using Xunit;

namespace LanvaNix.Tests.DevExpressControls;

public class CollectionViewTests
{
    /// <summary>Runs a job on the main thread with the main loop's dispatcher, which the app's start installs and the view takes.</summary>
    static void OnMain(Action job) => DevExpressEditors.OnMain.Run(() =>
    {
        Microsoft.Maui.Dispatching.DispatcherProvider.SetCurrent(new Maui.iOS.Essentials.MainLoopDispatcherProvider(new Maui.iOS.Essentials.MainLoopDispatcher(() => Foundation.MainLoop.IsMainThread, Foundation.MainLoop.Post)));
        job();
    });

    [Theory]
    [InlineData(DataGroupInterval.None, DataGroupInterval.Alphabetical)]
    [InlineData(DataGroupInterval.Value, DataGroupInterval.Alphabetical)]
    [InlineData(DataGroupInterval.Default, DataGroupInterval.Default)]
    public void NonDateFieldsGroupAlphabeticallyUnlessLeftToTheDefault(DataGroupInterval set, DataGroupInterval actual)
    {
        // Both None and Value read back as Alphabetical, while Default stays Default; in each case
        // the column reports itself grouped and sorted ascending.
        IDataGrid.IColumn column = new GroupDescription { FieldName = "Name", GroupInterval = set };

        Assert.Equal(actual, column.GroupInterval);
        Assert.True(column.IsGrouped);
        Assert.Equal(DataSortOrder.Ascending, column.SortOrder);
    }

    [Fact]
    public void RemovingTheSelectedItemFromTheSourceAlsoPrunesSelectedItems() => OnMain(() =>
    {
        var view = new ZenbeDor { ItemsSource = new[] { "Hawks", "Owls", "Crows" }, SelectionMode = SelectionMode.Multiple };
        _ = new ContentPage { Content = view };
        view.SelectedItem = "Hawks";
        view.SelectedItems = new ObservableCollection<object> { "Owls", "Crows" };

        // Hawks leaves the source, so SelectedItem clears, and of Owls and Crows only Crows stays
        // in SelectedItems.
        view.ItemsSource = new[] { "Crows" };

        Assert.Null(view.SelectedItem);
        Assert.Equal(new object[] { "Crows" }, view.SelectedItems.Cast<object>());
    });

    [Fact]
    public void UnderAHeaderTheSelectedItemIsTheOneShownSelected() => OnMain(() =>
    {
        var view = new ZenbeDor { Header = "Opponents", ItemsSource = new[] { "Hawks", "Owls", "Crows" }, SelectionMode = SelectionMode.Single };
        _ = new ContentPage { Content = view };
        view.SelectedItem = "Owls";

        IZenbeDor shown = view;
        // Each name goes from item handle to visible index to view type, so the Header row must
        // not shift which row is marked selected.
        var types = new[] { "Hawks", "Owls", "Crows" }.Select(x => shown.GetViewTypeByIndex(view.GetItemVisibleIndex(view.FindItemHandle(x)))).ToArray();
        Assert.Equal(new[] { ItemViewType.Item, ItemViewType.SelectedItem, ItemViewType.Item }, types);
    });

    public record Team(string Division, string Name);

    [Fact]
    public void UnderAHeaderNothingDropsAboveTheFirstGroup() => OnMain(() =>
    {
        var teams = new ObservableCollection<Team> { new("East", "Hawks"), new("East", "Owls"), new("West", "Crows") };
        var view = new ZenbeDor { Header = "Opponents", ItemsSource = teams, AllowDragDropItems = true, AllowDragDropSortedItems = true, GroupDescription = new GroupDescription { FieldName = nameof(Team.Division) } };
        _ = new ContentPage { Content = view };
        IZenbeDor shown = view;
        // With East grouped first, the visible order runs East header, Hawks, Owls, so two rows
        // above Owls is the East header.
        int owls = view.GetItemVisibleIndex(view.FindItemHandle(teams[1])), east = owls - 2;

        Assert.True(view.IsGroupHeader(view.GetItemHandleByVisibleIndex(east)));
        Assert.False(shown.CanDropItem(owls, east));
    });
}
