/*
 * Drives the location picker. It loads an organization's venues page by page and merges them with
 * cached venues, and a text search can replace that list with matching own venues plus Google
 * place predictions. Tapping a venue fetches its subvenues off the UI thread and asks the page
 * (ViewManager) to show them; choosing, typing or skipping a subvenue navigates back with the
 * result. Items, MyLocations and the paging counters are shared by the paging and search paths,
 * and paging only advances after LoadPageAsync has loaded the first page for a positive OrgId.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Data.XtraReports.Native;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.QueryProperty;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;

namespace LanvaNix.Features.Schedules.ManageEvents;

public static class LocationSearchQueryProperty
{
	/// <summary>
	/// Builds navigation parameters keyed by the same name as the QueryProperty below; a null org
	/// id yields null rather than a dictionary.
	/// </summary>
	public static Dictionary<string, object> Create(int? OrgId)
	{
		if(OrgId != null)
		{
			return new() { [nameof(OrgId)] = OrgId };
		}
		return null;
	}
}

[QueryProperty(nameof(OrgId), nameof(OrgId))]
public partial class LocationSearchViewModel : BaseViewModel
{
	public LocationSearchPage ViewManager { get; set; }
	/// <summary>
	/// Stays 0 unless set through navigation, and at 0 LoadPageAsync loads nothing.
	/// </summary>
	public int OrgId { get; set; } = 0;

	[ObservableProperty]
	private ObservableRangeCollection<ViewItem> items;
	private readonly LocationService LocationService;
	private int _currentPage, _totalPages;
	[ObservableProperty]
	private bool isLoadingMoreItems = false;
	[ObservableProperty]
	private bool _isLoadMoreEnabled = false;

	protected const int MinimumQueryLength = 3;

	protected LocationSearchService SearchService { get; }
	protected GooglePlaceService GooglePlaceService { get; }
	protected List<Venue> MyLocations { get; set; }
	protected string query;
	protected SELocationsViewItem selectedLocation;

	[ObservableProperty]
	private ObservableCollection<SESubvenueViewItem> subvenues;

	[ObservableProperty]
	private string selectedLocationTitle = string.Empty;

	[ObservableProperty]
	private string selectedLocationAddress = string.Empty;

	public LocationSearchViewModel(LocationService locationService, GooglePlaceService googlePlaceService)
	{
		LocationService = locationService ?? throw new ArgumentNullException(nameof(locationService));
		GooglePlaceService = googlePlaceService ?? throw new ArgumentNullException(nameof(googlePlaceService));
		SearchService = new LocationSearchService(){ CacheResults= true, MinimumQueryLength = MinimumQueryLength };
	}

	[RelayCommand]
	async private Task LoadMoreItems()
	{
		try
		{
			IsLoadingMoreItems = true;
			await LoadNextLocationPageAsync();
		}
		catch (Exception ex)
		{
			ex.ReportNonFatalException();
		}
		finally
		{
			IsLoadingMoreItems = false;
		}
	}

	/// <summary>
	/// Drops from list each venue whose Id appears in itemsToRemove, but always keeps venues with
	/// Id 0; returns list itself when either list is null or empty. Example: Ids {0,5,9} minus {5}
	/// gives {0,9}.
	/// </summary>
	private List<Venue> RemoveDuplicateVenues(List<Venue> list, List<Venue> itemsToRemove)
	{
		if ((list?.Count ?? 0) > 0)
		{
			if ((itemsToRemove?.Count ?? 0) > 0)
			{
				return list.Where(x => x.Id == 0 || itemsToRemove.Exists(y => y.Id == x.Id) == false).ToList();
			}
		}
		return list;
	}

	/// <summary>
	/// On the first call, the filtered page plus the passed cached venues become MyLocations, and a
	/// "your locations" header goes to the top of Items; later calls append only venues not already
	/// in MyLocations. Example: cached {5,7} with first page {0,5,9} gives MyLocations {0,9,5,7}
	/// and four rows after the header.
	/// </summary>
	private void AddLocationItems(List<Venue> locations, List<Venue> newLocations)
	{
		newLocations = RemoveDuplicateVenues(newLocations, locations);
		if (MyLocations == null) // first item to be added 
		{
			newLocations.AddRange(locations);
			MyLocations = newLocations;
			Items.Insert(0, new LocationHeaderViewItem() { Title = AppResourceManager[nameof(AppRes.YourLocations)] });
		}
		else
		{
			MyLocations.AddRange(newLocations);
		}
		
		Items.AddRange(newLocations.Where(x => x != null).Select(BuildLocationViewItem).ToList());
	}

	/// <summary>
	/// Does nothing once the last known page is loaded; otherwise it fetches the next page, merges
	/// it against MyLocations and recomputes whether more pages remain.
	/// </summary>
	protected virtual async Task LoadNextLocationPageAsync()
	{
		if (_currentPage < _totalPages)
		{
			_currentPage++;
			var response = await LocationService.GetOrganizationLocationsPageAsync(OrgId, _currentPage);
			var newLocations = response?.Result;
			if (newLocations?.Count > 0)
			{
				AddLocationItems(MyLocations, newLocations);
			}
			IsLoadMoreEnabled = _currentPage < _totalPages;
		}
	}

	/// <summary>
	/// Restarts paging at page 1 and replaces Items with a fresh collection, discarding earlier
	/// rows and headers; a missing response counts as one page.
	/// </summary>
	protected virtual async Task LoadFirstLocationPageAsync()
	{
		var cachedLocations = await LocationService.GetCachedVenuesAsync();

		_currentPage = 1;
		var response = await LocationService.GetOrganizationLocationsPageAsync(OrgId, _currentPage);
		_totalPages = response?.Metadata?.Pagination.TotalPages ?? 1;
		var newLocations = response?.Result;

		Items = new ObservableRangeCollection<ViewItem>();

		if (newLocations?.Count > 0)
		{
			AddLocationItems(cachedLocations, newLocations);
		}
		// Set true even when only one page exists; LoadNextLocationPageAsync recomputes it only
		// when it fetches a further page.
		IsLoadMoreEnabled = true;
	}

	protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
	{
		if (OrgId > 0)
		{
			await LoadFirstLocationPageAsync();
		}
	}

	protected override void Dispose(bool disposing)
	{
		ViewManager = null;
		base.Dispose(disposing);
	}

	private SELocationsViewItem BuildLocationViewItem(Venue venue)
	{
		return new SELocationsViewItem()
		{
			Value = venue,
			TapCommand = new AsyncLockedCommand<SELocationsViewItem>(LocationSelected)
		};
	}

	private GooglePredictionViewItem BuildLocationViewItem(GooglePlacePrediction place)
	{
		return new GooglePredictionViewItem()
		{
			Value = place,
			TapCommand = new AsyncLockedCommand<GooglePredictionViewItem>(LocationSelected)
		};
	}

	/// <summary>
	/// Venue rows load subvenues on a thread-pool task; prediction rows open location details,
	/// passing whether an org id is set.
	/// </summary>
	async private Task LocationSelected(ViewItem item)
	{
		if (item is SELocationsViewItem locationItem)
		{
			await Task.Run(() => LoadVenuesAsync(locationItem));
		}
		else if (item is GooglePredictionViewItem placeItem)
		{
			await Navigation.NavigateToAsync(Common.Routes.Instance.LocationDetailsRoute, LocationDetailsQueryProperty.Create(placeItem.Value, OrgId > 0), true);
		}
	}

	/// <summary>
	/// Runs off the UI thread when reached from LocationSelected, so the subvenue list and sheet
	/// are updated on the main thread. Null subvenues are skipped, the rest sorted by name, and a
	/// missing venue queries Id 0.
	/// </summary>
	protected virtual	async Task LoadVenuesAsync(SELocationsViewItem locationItem)
	{
		selectedLocation = locationItem;
		SelectedLocationTitle = AppRes.SelectASubVenue;
		SelectedLocationAddress = $"{selectedLocation?.Title} - {selectedLocation?.Address}";

		var subvenues = await LocationService.GetSubVenuesAsync(locationItem?.Value?.Id ?? 0);
		var subvenueViewItems = subvenues?.Where(x => x != null)?.Select(CreateSubVenuesViewItem)?.OrderBy(x => x.Value.Name).ToList() ?? new();

		MainThread.BeginInvokeOnMainThread(() =>
		{
			Subvenues = new ObservableCollection<SESubvenueViewItem>(subvenueViewItems);
			ViewManager?.ShowSubVenues();
		});
	}

	protected virtual SESubvenueViewItem CreateSubVenuesViewItem(SubVenue venue)
	{
		return new SESubvenueViewItem()
		{
			Value = venue,
			ItemSelectedAction = SubVenueSelected
		};
	}

	/// <summary>
	/// Shared exit for choosing or typing a subvenue: closes the sheet, then navigates back with
	/// the selected venue and this subvenue.
	/// </summary>
	protected virtual void SubVenueSelected(SubVenue subVenue)
	{
		ViewManager?.CloseSubVenues();
		Navigation.NavigateBack(LocationQueryProperty.Create(selectedLocation?.Value, subVenue));
	}

	/// <summary>
	/// Stores the query and hands fetching and result handling to SearchService, set up in the
	/// constructor with the three-character minimum and result caching.
	/// </summary>
	public virtual void PerformSearch(string query = null)
	{
		this.query = query;
		SearchService.Search(query, OnSearchTeamAsync, OnSearchTeamResult);
	}

	protected virtual async Task<List<GooglePlacePrediction>> OnSearchTeamAsync(string query)
	{
		return await GooglePlaceService.GetGooglePlaceAsync(query) ?? new();
	}

	/// <summary>
	/// Rebuilds Items from scratch: own venues whose name contains the query, ignoring case, under
	/// a "your locations" header, then predictions under a Google search header; an error drops
	/// only the predictions. Example: "park" with own venues "Central Park" and "Gym" plus two
	/// predictions gives header, Central Park, header, two predictions.
	/// </summary>
	protected virtual void OnSearchTeamResult(string query, List<GooglePlacePrediction> result, bool isValid, Exception error)
	{
		List<GooglePredictionViewItem> groups = new();
		if (error == null && (result?.Count ?? 0) > 0)
		{
			groups = result.Select(BuildLocationViewItem)?.ToList();
		}
		List<SELocationsViewItem> groups1 = new();
		if (MyLocations?.Count > 0)
		{
			groups1 = MyLocations.Where(x => x.Name.Contains(query, StringComparison.InvariantCultureIgnoreCase))?.Select(BuildLocationViewItem)?.ToList();
		}
		ObservableRangeCollection<ViewItem> itemsCollection = new();
		if ((groups1?.Count ?? 0) > 0)
		{
			itemsCollection.AddRange(groups1);
			itemsCollection.Insert(0, new LocationHeaderViewItem() { Title = AppResourceManager[nameof(AppRes.YourLocations)].ToString() });
		}
		if ((groups?.Count ?? 0) > 0)
		{
			itemsCollection.Add(new LocationHeaderViewItem() { Title = AppResourceManager[nameof(AppRes.GoogleSearch)].ToString() });
			itemsCollection.AddRange(groups);
		}
		Items = itemsCollection;
	}

	[RelayCommand]
	private void AddSubVenue()
	{
		if (ViewManager != null)
		{
			// Starts the page's subvenue entry flow on the thread pool without awaiting it.
			Task.Run(ViewManager.AddSubVenueAsync);
		}
	}
	
	[RelayCommand]
	private void SelectVenue()
	{
		Navigation.NavigateBack(LocationQueryProperty.Create(selectedLocation?.Value, null));
	}

	/// <summary>
	/// Blank input is ignored; otherwise a new subvenue tied to the selected venue (Id 0 if none)
	/// goes through SubVenueSelected on the main thread.
	/// </summary>
	public void AddSubVenue(string value)
	{
		if (string.IsNullOrWhiteSpace(value))
			return;

		MainThread.BeginInvokeOnMainThread(() =>
		{
			SubVenue venue = new SubVenue
			{
				VenueId = selectedLocation?.Value?.Id ?? 0,
				Name = value,
			};
			
			SubVenueSelected(venue);
		});
	}
}
