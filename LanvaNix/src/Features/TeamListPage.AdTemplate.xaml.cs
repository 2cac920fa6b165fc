/*
 * Builds the list template that turns each bound ad item into a fluid-size ad cell, binding the
 * cell's unit id, loading flag, ad manager, size and the item itself to the item's properties.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Platforms.Views;

namespace LanvaNix.Features
{
    public partial class TeamListPage : MauiContentPage<TeamListViewModel>
    {
        private DataTemplate? LoadDataTemplate()
        {
            DataTemplate dataTemplate = new
            DataTemplate(
                    () =>
                    {
                        // The factory runs whenever the template is instantiated, so each use gets
                        // its own cell.
                        var adCell = new AdCell
                        {
                            AdSize = MauiAdSize.Fluid
                        };
                        adCell.SetBinding(AdCell.AdUnitIdProperty, new Binding(nameof(AdViewItem.UnitId)));
                        adCell.SetBinding(AdCell.IsLoadingProperty, new Binding(nameof(AdViewItem.IsLoading)));
                        adCell.SetBinding(AdCell.AdManagerProperty, new Binding(nameof(AdViewItem.AdManager)));
                        // The path "." binds the whole binding context, the ad item itself, rather
                        // than one of its properties.
                        adCell.SetBinding(AdCell.ViewItemProperty, new Binding("."));
                        adCell.SetBinding(AdCell.AdWidthProperty, new Binding(nameof(AdViewItem.Width)));
                        adCell.SetBinding(AdCell.AdHeightProperty, new Binding(nameof(AdViewItem.Height)));
                        return adCell;
                    }

                );
            return dataTemplate;
        }
    }
}
