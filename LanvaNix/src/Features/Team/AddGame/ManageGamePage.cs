using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common;
using LanvaNix.Features.Schedules.BottomSheets;
using LanvaNix.Features.Schedules.Cells;
using LanvaNix.Features.Teams.Comments;
using LanvaNix.Features.Teams.Home;
using LanvaNix.Infrastructure.Services;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Team.AddGame;

public partial class ManageGamePage : BaseContentPage
{
    // Bottom Sheets
    DurationBottomSheet _durationBottomSheet;
    OpponentBottomSheet _opponentBottomSheet;
    ArrivalTimeBottomSheet _arrivalTimeWrapper;
    TimeZoneBottomSheet _timeZonesBottomSheet;
    GameStatusBottomSheet _gameStatusBottomSheet;

    protected ManageGameViewModel ViewModel { get; set; }

    public ManageGamePage(ManageGameViewModel viewModel)
    {
        InitializeComponent();

        ViewModel = viewModel;
        BindingContext = viewModel;
        // The view model calls back into this page through ViewManager to open and close sheets
        // and to refresh the title, so it must be set before the page appears.
        viewModel.ViewManager = this;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // LoadPage runs on every appearance, so returning from another page reloads the game data
        // before the location items are refreshed.
        ViewModel.LoadPage();
        ViewModel.UpdateLocationItems();
    }

    [RelayCommand]
    void SelectDuration()
    {
        // Create a new DurationBottomSheet instance every time it need to be opened.
        // If we want to keep the previous state, we can create it once and keep it for future need.

        _durationBottomSheet = new DurationBottomSheet();

        BottomSheetsService.Show(_durationBottomSheet);
    }

    /// <summary>
    /// Closes the sheet made by the latest SelectDuration call; before any open the field is still
    /// null.
    /// </summary>
    public virtual void CloseDurationSelectBottomView()
    {
        BottomSheetsService.Close(_durationBottomSheet);
    }

    [RelayCommand]
    void SelectOpponent()
    {
        // Create a new OpponentBottomSheet instance every time it need to be opened.
        // If we want to keep the previous state, we can create it once and keep it for future need.

        _opponentBottomSheet = new OpponentBottomSheet();

        // show the bottom sheet
        BottomSheetsService.Show(_opponentBottomSheet);
    }

    public virtual void CloseOpponentSelectBottomView()
    {
        // Hide the bottom sheet
        BottomSheetsService.Close(_opponentBottomSheet);
    }

    [RelayCommand]
    void SelectArrivalTime()
    {
        // Create a new ArrivalTimeBottomSheet instance every time it need to be opened.
        // If we want to keep the previous state, we can create it once and keep it for future need.

        _arrivalTimeWrapper = new ArrivalTimeBottomSheet();

        // show the bottom sheet
        BottomSheetsService.Show(_arrivalTimeWrapper);
    }

    public virtual void CloseArrivalTimeSelectBottomView()
    {
        // Hide the bottom sheet
        BottomSheetsService.Close(_arrivalTimeWrapper);
    }

    public virtual void ShowTimeZoneBottomView()
    {
        _timeZonesBottomSheet = new TimeZoneBottomSheet();
        // show the bottom sheet
        BottomSheetsService.Show(_timeZonesBottomSheet);
    }

    public virtual void DismissTimeZoneBottomView()
    {
        // Hide the bottom sheet
        BottomSheetsService.Close(_timeZonesBottomSheet);
    }

    public virtual void UpdateTitle(Event item)
    {
        // The toolbar and visibility changes touch UI elements, so they are marshalled to the main
        // thread because the view model may call this from a background task.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            var titleText = item == null ? ViewModel.AppResourceManager["Add"].ToString() : ViewModel.AppResourceManager["Update"].ToString();
            // Clearing first keeps repeated calls from stacking a second Add or Update button on
            // the toolbar.
            ToolbarItems?.Clear();
            this.ToolbarItems?.Add(new ToolbarItem
            {
                Text = titleText,
                Command = item == null ? ViewModel.CreateGameCommand : ViewModel.EditGameCommand,
            });

            Title = item == null ? ViewModel.AppResourceManager["NewGame"].ToString() : ViewModel.AppResourceManager["EditGame"].ToString();

            // This reads ViewModel.Event rather than the item argument, so the status row hides
            // based on the view model's current event.
            if (ViewModel.Event == null)
            {
                gameStatusItemView.IsVisible = false;
            }

            // The affiliated status row shows only when both editing and the event is affiliated;
            // a null event keeps it hidden.
            affiliatedGameStatusItemView.IsVisible = ViewModel?.IsEditGame == true && ViewModel?.Event?.IsAffiliated == true;
        });
    }

    public virtual void ShowGameStatusBottomView()
    {
        _gameStatusBottomSheet = new GameStatusBottomSheet();
        // show the bottom sheet
        BottomSheetsService.Show(_gameStatusBottomSheet);
    }

    public virtual void CloseGameStatusBottomView()
    {
        // Hide the bottom sheet
        BottomSheetsService.Close(_gameStatusBottomSheet);
    }
}
