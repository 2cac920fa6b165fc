/*
 * Lets the user search locations: each text change sends the trimmed query to the view model,
 * which holds this page as its view manager and calls back to show or close a sub-venue bottom
 * sheet or prompt for a sub-venue name.
 */
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.Core;
using LanvaNix._Common;
using LanvaNix.Features.Schedules.BottomSheets;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Schedules.ManageEvents;

public partial class LocationSearchPage : MauiContentPage<LocationSearchViewModel>
{
    protected StatusBarBehavior StatusBar { get; set; }

    SubvenuesBottomSheet _subVenuesBottomSheet;

    public LocationSearchPage(LocationSearchViewModel vm) : base(vm)
    {
        InitializeComponent();
        BindingContext = vm;
        ViewModel.ViewManager = this;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        statusBar.StatusBarStyle = CommunityToolkit.Maui.Core.StatusBarStyle.DarkContent;
    }

    void SearchBar_TextChanged(object sender, EventArgs e)
    {
        // A null Text is passed on as null rather than as an empty string.
        ViewModel.PerformSearch(searchBar.Text?.Trim());
    }

    public virtual void ShowSubVenues()
    {
        _subVenuesBottomSheet = new SubvenuesBottomSheet();

        BottomSheetsService.Show(_subVenuesBottomSheet);
    }

    public virtual void CloseSubVenues()
    {
        // Closes the sheet most recently created by ShowSubVenues.
        BottomSheetsService.Close(_subVenuesBottomSheet);
    }

    public virtual async Task AddSubVenueAsync()
    {
        await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            var subVenue = await DisplayPromptAsync(AppRes.LocationDetail, string.Empty);

            // The prompt result goes to the view model as returned; a cancelled prompt gives null.
            ViewModel?.AddSubVenue(subVenue);
        });
    }
}
