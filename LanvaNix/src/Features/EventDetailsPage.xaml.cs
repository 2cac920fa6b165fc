/*
 * Sets up a page whose view model drives it through callbacks: the constructor builds list
 * templates, registers the page as the view manager and hands over actions that show and close an
 * RSVP note bottom sheet. The view model also calls back to size the tab header strip for the
 * number of tabs.
 */
using LanvaNix.Features.Schedules.BottomSheets;
using LanvaNix._Common;
using LanvaNix.Extensions;
using CommunityToolkit.Maui.Core;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
    /// <summary>
    /// Keeps the sheet created by the last show so that the close action targets that same
    /// instance.
    /// </summary>
    private RsvpNoteBottomSheet _noteBottomSheet;
    public EventDetailsPage(EventDetailsViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // The ad and team-stat rows and each tab's list are built in code.
        TemplateSelector.AdsTemplate = CreateAdTemplate();
        TemplateSelector.TeamStatTemplate = TeamStatTemplate;
        TabView.ItemTemplate = new DataTemplate(CreateTabCollectionView);
        BindingContext = viewModel;

        // The view model calls back through these, so they are set after the binding context.
        ViewModel.ViewManager = this;
        ViewModel.RSVPAction = ShowRsvpNoteBottomSheet;
        ViewModel.CloseRSVPAction = CloseRsvpNoteBottomSheet;
    }

    void ShowRsvpNoteBottomSheet()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // A new sheet is created on each show, prefilled with the selected attendee's note or
            // an empty string.
            _noteBottomSheet = new RsvpNoteBottomSheet
            {
                EditorText = ViewModel.SelectedAttendee?.Attendee?.Note ?? string.Empty
            };
            _noteBottomSheet.SetBinding(RsvpNoteBottomSheet.CommandProperty, "UpdateNoteCommand");
            BottomSheetsService.Show(_noteBottomSheet);
        });
    }

    void CloseRsvpNoteBottomSheet()
    {
        BottomSheetsService.Close(_noteBottomSheet);
    }

    public virtual void SetTabViewHeaderPanelItemSpacing(int tabItemsCount)
    {
        MainThread.InvokeOnMainThreadAsync(() =>
        {

            // A single tab needs no header, so the strip collapses and its indicator is hidden.
            if (tabItemsCount == 1)
            {
                TabView.HeaderPanelHeight = 0;
                TabView.HeaderPanelMinHeight = 0;
                TabView.IsSelectedItemIndicatorVisible = false;
            }
            else
            {
                // Each header counts as 80 wide, and the leftover width is split into
                // tabItemsCount + 1 equal gaps; for example, 3 tabs on a width of 400 give (400 -
                // 240) / 4 = 40.
                var tabHeadersWidth = tabItemsCount * 80;
                var _screenwidth = DeviceExtensions.GetDeviceScreenWidth();
                TabView.HeaderPanelItemSpacing = ((_screenwidth - tabHeadersWidth) / (tabItemsCount + 1));
            }
        });
    }
}
