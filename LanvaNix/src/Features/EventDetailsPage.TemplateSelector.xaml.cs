using System;
using DevExpress.Maui.CollectionView;
using LanvaNix._Common;
using LanvaNix.Features.Schedules.Cells;
using LanvaNix.Features.Schedules.EventAndGameDetails;

namespace LanvaNix.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
#if false // repeat of the constructor in EventDetailsPage.xaml.cs (the one the container calls)
    public EventDetailsPage()
	{
        UILib.Debug("EventDetails page");
        // The binding context is set before InitializeComponent so the XAML bindings resolve
        // against the view model from the start.
        BindingContext = PageDependencies.ResolveViewModel<EventDetailsViewModel>();
        this.InitializeComponent();
    }
#endif

#if false // another page's handlers: the views that raise them (MapEventView, GameScoreEventView, ...), their args, MapEventItems, CreateMessageWebPage and the view-model members they call exist in no file; the page's cells carry their own commands
    /// <summary>
    /// Both the page's RefreshCommand handler and an async void event handler, so every exception
    /// is caught here; an escaping exception would not reach any caller.
    /// </summary>
    private async void RefreshView_Refreshing(object sender, EventArgs e)
    {
        try
        {
            ViewModel.IsPageRefreshing = true;
            await ViewModel.RefreshEventDetailsAsync(_cts.Token);
        }
        catch
        {
        }
        finally
        {
            // Cleared in finally so the refreshing state is reset even when the refresh throws or
            // is cancelled.
            ViewModel.IsPageRefreshing = false;
        }
    }

    #region ** EVENT CELL **

    void EventItemView_EmptyGameAddAction(object sender, EmptyActionArgs e)
    {
        if (sender is MapEventView messageItemTapped)
        {
            CreateMessageWebPage.MessageGameTapAction(messageItemTapped.ParentId, _cts.Token);
        }
    }

    void EventItemView_LocationIconTapAction(object sender, LocationTapArgs e)
    {
        if (!string.IsNullOrWhiteSpace(e.Address))
        {
            // The outer check already requires a non-blank address, so only the address query runs
            // here and the latitude/longitude branch never does.
            Uri uri = !string.IsNullOrWhiteSpace(e.Address)
                   ? new Uri($"https://maps.apple.com/?q={Uri.EscapeDataString(e.Address)}")
                   : new Uri($"https://maps.apple.com/?ll={e.Latitude},{e.Longitude}");
            // Not awaited; the handler returns before the maps app opens, and failures from
            // OpenAsync are not observed.
            Launcher.OpenAsync(uri);
        }
    }

    void EventItemView_RsvpsSummaryTapped(object sender, RsvpsTapArgs e)
    {
        if (e.scheduledEvent is MapEventItems eventItems)
        {
            ViewModel.EventSelect(eventItems.scheduledEvent, e.SelectedRsvp);
        }
    }


    void EventItemView_AttendeeViewTapped(object sender, AttendeeTapArgs e)
    {
        if (e.scheduledEvent is MapEventItems eventItems)
        {
            ViewModel.EventSelect(eventItems.scheduledEvent, e.SelectedTab);
        }
    }

    void EventItemView_ScoreCellTapped(object sender, HeaderCellTapArgs e)
    {
        if (sender is GameScoreEventView gameScoreItemTapped)
        {
            ViewModel.EventSelect(gameScoreItemTapped.EventItem.scheduledEvent);
        }
    }
    void EventItemView_TeamHeaderTemplateCellTapped(object sender, HeaderCellTapArgs e)
    {
        // A disabled header ignores taps, so the facility picker opens only for enabled headers.
        if (sender is TeamStatHeaderEventView gameScoreItemTapped
            && gameScoreItemTapped.IsViewEnabled)
        {
            ViewModel.ShowFacilityPicker(gameScoreItemTapped.Index);
        }
    }

    void GameScoreEventView_HeaderViewTapCommandAction(object sender, HeaderCellTapArgs e)
    {
        if (sender is GameScoreEventView gameScoreItemTapped)
        {
            ViewModel.EventSelect(gameScoreItemTapped.EventItem.scheduledEvent);
        }
    }

    #endregion

    #region ** EMPTY STATES **

    private void EmptyStateComponent_ComponentTapCommandAction(object sender, SingleLineCellTapArgs e)
    {
        ViewModel.ConfirmTapped();
    }

    #endregion

    #region ** TAB BAR **

    private void TabActionComponent_TabActionCommandAction(object sender, BaseTabCellTapArgs e)
    {
        // Every tab action sends the same fixed pair of values, whichever tab raised it.
        ViewModel.EventTypeSelect(43, 45);
    }

    #endregion

    #region ** OVERRIDES **

    protected override bool OnBackButtonPressed()
    {
        return ViewModel.BackButtonOnPressed();
    }

    #endregion
#endif

    EventItemTemplateSelector? _templateSelector;
    /// <summary>
    /// Resolved lazily from the page resources on first access, so it must not be read before
    /// InitializeComponent has loaded the resource dictionary.
    /// </summary>
    public EventItemTemplateSelector TemplateSelector
    {
        get
        {
            if (_templateSelector == null)
            {
                _templateSelector = (EventItemTemplateSelector)Resources["EventItemTemplateSelector"];
            }
            return _templateSelector;
        }
    }

}
