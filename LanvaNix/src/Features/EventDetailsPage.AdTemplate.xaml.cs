/*
 * Builds the template that shows an ad item as a fluid-sized ad cell whose properties are bound to
 * the item's fields.
 */
using Microsoft.Maui.Controls;

using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Platforms.Views;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
    private static DataTemplate CreateAdTemplate()
    {
        // The factory runs each time the template creates a cell, so every shown item gets its own
        // AdCell.
        return new DataTemplate(() =>
        {
            AdCell adCell = new AdCell();
            // Size mode is set directly rather than bound, so it is the same for every ad.
            adCell.SetValue(AdCell.AdSizeProperty, MauiAdSize.Fluid);
            // The "." path passes the whole bound item into ViewItem, not one of its properties.
            adCell.SetBinding(AdCell.ViewItemProperty, new Binding("."));
            adCell.SetBinding(AdCell.AdManagerProperty, new Binding(nameof(AdViewItem.AdManager)));
            adCell.SetBinding(AdCell.IsLoadingProperty, new Binding(nameof(AdViewItem.IsLoading)));
            adCell.SetBinding(AdCell.AdHeightProperty, new Binding(nameof(AdViewItem.Height)));
            adCell.SetBinding(AdCell.AdWidthProperty, new Binding(nameof(AdViewItem.Width)));
            adCell.SetBinding(AdCell.AdUnitIdProperty, new Binding(nameof(AdViewItem.UnitId)));
            return adCell;
        });
    }
}
