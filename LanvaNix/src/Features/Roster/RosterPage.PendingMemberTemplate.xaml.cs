/*
 * Supplies, as part of the roster page, a data template whose factory creates a
 * RosterPendingMemberCell.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Extensions;
using LanvaNix._Common;
using LanvaNix._Common.controls.grids;
using LanvaNix.Features.Messaging.Views;
using LanvaNix.Features.Roster.alerts;
using LanvaNix.Features.Roster.cells;
using LanvaNix.Features.Roster.popups;
using LanvaNix.Features.Roster.sheets;
using LanvaNix.Features.Teams.Member;
using LanvaNix.Features.Teams.Member.Contracts;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager{
    /// <summary>
    /// The lambda runs each time the template is instantiated, so every item gets its own new cell
    /// instead of sharing one; each call here also returns a separate template.
    /// </summary>
    private static DataTemplate CreatePendingMemberTemplate() =>
        new DataTemplate(() => new RosterPendingMemberCell());
}
