/*
 * Builds an ad cell for sponsor rows of the team list, binding most ad properties by name to a
 * SponsorAdViewItem binding context, and defines a messenger message that carries a TSTeam.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using LanvaNix.Common.Extensions;
using LanvaNix.Common.Helper;
using LanvaNix.Common.Messages;
using LanvaNix.Features.Web;
using LanvaNix.Helpers;
using LanvaNix.Platforms.Views;
using LanvaNix.Services.Model;
using LanvaNix.Features.Controller;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public partial class TeamListPage : MauiContentPage<TeamListViewModel>
{
    private sealed class SponsorAdCellTemplate
    {
        /// <summary>
        /// Each call creates a new, unshared AdCell, and its bindings resolve against whatever
        /// binding context the cell receives later.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var cell = new AdCell();
            cell.SetBinding(AdCell.AdUnitIdProperty, new Binding(nameof(SponsorAdViewItem.UnitId)));
            // The ad size is set once as a fixed banner rather than bound, so it does not follow
            // the item.
            cell.SetValue(AdCell.AdSizeProperty, MauiAdSize.Banner);
            cell.SetBinding(AdCell.IsLoadingProperty, new Binding(nameof(SponsorAdViewItem.IsLoading)));
            cell.SetBinding(AdCell.AdHeightProperty, new Binding(nameof(SponsorAdViewItem.Height)));
            cell.SetBinding(AdCell.AdWidthProperty, new Binding(nameof(SponsorAdViewItem.Width)));
            cell.SetBinding(AdCell.AdManagerProperty, new Binding(nameof(SponsorAdViewItem.AdManager)));
            // Binding to "." passes the whole item, not one of its properties.
            cell.SetBinding(AdCell.ViewItemProperty, new Binding("."));
            return cell;
        }
    }
}

public class TeamListDeleteItemMessage : ValueChangedMessage<TSTeam>
{
    /// <summary>
    /// The team is handed to the base class, which exposes it as Value.
    /// </summary>
    public TeamListDeleteItemMessage(TSTeam value) : base(value)
    {
    }
}
