/*
 * Supplies the event details page with a static factory for the data template that builds
 * play-video button cells, kept in its own part of the partial page class.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.Maui.DataGrid;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix.Features.Coaches;
using LanvaNix.Features.Coaches.Cells;
using LanvaNix.Features.Coaching.Prerequisites;
using LanvaNix.Features.Coaching.Prerequisites.Management.Modals;
using LanvaNix.Features.Communications.Cells;
using LanvaNix.Features.Communications.NewMessage;
using LanvaNix.Features.Communications.SelectedMessageRecipients;
using LanvaNix.Features.Documents.PdfViewer;
using LanvaNix.Features.Registration.Jerseys.Players;
using LanvaNix.Features.Registration.MyRegistrations;
using LanvaNix.Features.Registration.MyRegistrations.Cells;
using LanvaNix.Features.Schedules.Cells;
using LanvaNix.Features.Schedules.Details.Filters;
using LanvaNix.Features.Teams.UpcomingGamesForTeam.Modals;
using LanvaNix.Helpers.ABTest;
using LanvaNix.Helpers.Constants;
using LanvaNix.Helpers.Extensions.PageRenderers.DropShadow;
using LanvaNix.Helpers.Extensions.PageRenderers.SETextView;
using LanvaNix.Helpers.Extensions.PageRenderers.SETextViewEditor;
using LanvaNix.Helpers.Extensions.SEFormViewRenderer.SEDateTimePickerView;
using LanvaNix.Helpers.Extensions.SEFormViewRenderer.SEPickerView;
using LanvaNix.Helpers.Extensions.UICollectionView.UIListView;
using LanvaNix.Helpers.Geometry;
using LanvaNix.Helpers.Metadata;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
    /// <summary>
    /// Static and parameterless, so it reads no page or view-model state, and each call returns a
    /// separate template object.
    /// </summary>
    private static DataTemplate CreatePlayVideoButtonCellTemplate()
    {
        // The lambda runs each time the template's content is created, so every cell gets its own
        // new SEPlayVideoButtonCell and no instance is shared between cells.
        return new DataTemplate(() => new SEPlayVideoButtonCell());
    }
}
