/*
 * Provides two static factories for this page, each returning a DataTemplate: one builds a
 * LargeAvatarNavigationCell, the other a RosterPendingMemberCell.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using LanvaNix._Common;
using LanvaNix.Features.Roster.cells;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using _Common;
using LanvaNix._Common.Cells;
using LanvaNix.Features.Roster.aux;
using LanvaNix.Features.Uniforms.Design.popups.views;
using LanvaNix.Features.Uniforms.Design.popups.sizing;
using LanvaNix.Features.Uniforms.Design.popups.viewModels.helpers;
using LanvaNix.Features.Uniforms.Design.popups;
using LanvaNix.Features.Roster.popups;
using LanvaNix.Features.Roster.src;
using LanvaNix.Features.Payment.aux;
using LanvaNix.Features.Roster.product.orderItem;
using LanvaNix.Features.Roster;

namespace LanvaNix.Features.Roster
{
    public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
    {
        private static DataTemplate CreateMemberCellTemplate()
        {
            // The lambda runs each time the template is realized, so every item gets its own cell
            // instance rather than sharing one view.
            return new DataTemplate(() => new LargeAvatarNavigationCell());
        }

        private static DataTemplate CreatePendingMemberCellTemplate()
        {
            // RosterPendingMemberCell derives from VerticalStackLayout, so this template yields a
            // layout view rather than a Cell.
            return new DataTemplate(() => new RosterPendingMemberCell());
        }
    }
}
