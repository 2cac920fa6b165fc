/*
 * Code-behind for a page that adds or edits an event. The constructor makes the view model the
 * binding context and registers the page as its ViewManager, so the view model can call back into
 * the page. Through that link it opens and closes bottom sheets, shows or hides named cells, and
 * rebuilds the title and toolbar. Each time the page appears, it asks the view model to reload.
 * Visibility and title changes are queued onto the main thread.
 */
using Microsoft.Maui.ApplicationModel;
using LanvaNix._Common;
using LanvaNix.Features.Schedules.BottomSheets;
using LanvaNix.Services.Models;

namespace LanvaNix.Features;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManageEventPage : BaseContentPage
{
    #region constructor

    public ManageEventViewModel ViewModel { get; set; }
    
    public ManageEventPage(ManageEventViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        this.ViewModel = viewModel;
        // This back-reference is what lets the view model reach the Show, Dismiss and visibility
        // methods below.
        this.ViewModel.ViewManager = this;
    }

    #endregion

    #region view ovverides

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs on every appearance, so coming back to the page reloads it before the location
        // items are refreshed.
        ViewModel.LoadPage();
        ViewModel.UpdateLocationItems();
    }
    #endregion
    
    #region Public Methods

    private EventTimeZoneBottomSheet _timeZoneBottomSheet;
    /// <summary>
    /// Each Show creates a new sheet and keeps it in the field, so the matching Dismiss closes the
    /// most recently shown instance.
    /// </summary>
    public virtual void ShowTimeZoneBottomView()
    {
        _timeZoneBottomSheet = new EventTimeZoneBottomSheet();
        
        BottomSheetsService.Show(_timeZoneBottomSheet);
    }
    
    public virtual void DismissTimeZoneBottomView()
    {
        BottomSheetsService.Close(_timeZoneBottomSheet);
    }

    private FrequencyBottomSheet _frequencyBottomSheet;
    public virtual void ShowFrequencyBottomView()
    {
        _frequencyBottomSheet = new FrequencyBottomSheet();
        
        BottomSheetsService.Show(_frequencyBottomSheet);
    }
    
    public virtual void DismissFrequencyBottomView()
    {
        BottomSheetsService.Close(_frequencyBottomSheet);
    }

    public virtual void ShowOrHideCellItem(bool show, string cellName)
    {
        // Queued onto the main thread so the view model can call this from background work.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // A name that matches nothing, or an element that is not a ContentView, is ignored.
            if(FindByName(cellName) is ContentView cell)
                cell.IsVisible = show;
        });
    }
    
    public virtual void UpdateTitle(Event item)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // A null item means creating, so "Add" and "NewEvent" are used; otherwise "Update" and
            // "EditEvent".
            var addResourceValue = item == null  ? 
                ViewModel.AppResourceManager["Add"].ToString() :
                ViewModel.AppResourceManager["Update"].ToString();
            
            // Clearing first keeps repeated calls from stacking toolbar buttons.
            ToolbarItems?.Clear();
            ToolbarItems?.Add(new ToolbarItem
            {
                Text = addResourceValue,
                Command = ViewModel.CreateEventCommand
            });
            
            Title = item == null  ? 
                ViewModel.AppResourceManager["NewEvent"].ToString() :
                ViewModel.AppResourceManager["EditEvent"].ToString();

            // This checks the view model's Event, not the item argument, and hides the status cell
            // when none is loaded.
            if (ViewModel?.Event == null)
                eventStatusItemView.IsVisible = false;
        });
    }

    private EventStatusBottomSheet _eventStatusBottomSheet;
    public virtual void ShowEventStatusBottomView()
    {
        _eventStatusBottomSheet = new EventStatusBottomSheet();
        
        BottomSheetsService.Show(_eventStatusBottomSheet);
    }
    
    public virtual void CloseEventStatusBottomView()
    {
        BottomSheetsService.Close(_eventStatusBottomSheet);
    }

    public virtual void HideDeleteEventOption()
    {
        ShowOrHideCellItem(false, "deleteEventViewItem");
    }

    public virtual void AnimateErrorMessage()
    {
        // Forwards to the frequency sheet created by the last ShowFrequencyBottomView call.
        _frequencyBottomSheet.AnimateErrorMessage();
    }
    #endregion
}
