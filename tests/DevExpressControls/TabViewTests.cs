/*
 * Checks two TabView rules. An item's effective header text colour comes from the tab view until
 * the item sets its own. ItemsSource generates one item per element only once the view is on a
 * page, and replacing the source regenerates the items.
 */
using DevExpress.Maui.Controls;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Xunit;

namespace LanvaNix.Tests.DevExpressControls;

public class TabViewTests
{
    [Fact]
    public void ItemHeaderSettingsFallBackToTheTabViewUntilSetOnTheItem()
    {
        var tabView = new TabView { ItemHeaderTextColor = Colors.Red };
        var item = new TabViewItem { HeaderText = "Events" };
        tabView.Items.Add(item);

        Assert.Equal(Colors.Red, item.ActualAppearance.HeaderTextColor);
        item.HeaderTextColor = Colors.Blue;
        Assert.Equal(Colors.Blue, item.ActualAppearance.HeaderTextColor);
    }

    [Fact]
    public void ItemsSourceGeneratesOneTabPerItemOnceOnAPage()
    {
        var tabView = new TabView { ItemsSource = new[] { "Attending", "Maybe", "Declined" } };
        // No items exist yet, because the view has no parent page.
        Assert.Empty(tabView.Items);
        _ = new ContentPage { Content = tabView };

        Assert.Equal(3, tabView.Items.Count);
        // Each generated item's BindingContext is its source element, here the second one.
        Assert.Equal("Maybe", tabView.Items[1].BindingContext);
        tabView.ItemsSource = new[] { "All" };
        Assert.Single(tabView.Items);
    }
}
