/*
 * Backs a list of teams whose notifications are disabled. LoadList fetches a page from the API,
 * gives each item a tap command that opens that team's detail route, and either appends to Items
 * or replaces it, depending on LoadState. RemainingItemsThresholdReached keeps paging until a
 * short page sets IsInfinitLoadFinished. Load and navigation errors are recorded to analytics
 * instead of being thrown.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix.Features.Settings;

using Task = System.Threading.Tasks.Task;

public partial class TeamNotificationsViewModel : ViewModelBase
{
	[ObservableProperty]
	string? _searchText;

	public TeamNotificationsViewModel()
	{
		SearchText = null;
		Items = [];

	}

	public async Task Init()
	{
		// Only clears the loading status; no list is fetched here, so Items stays empty.
		SetLoadingStatus(null, false);
		await Task.CompletedTask;
	}

	async Task LoadList(LoadingState ls, string? searchText, DateTime? lastLoadDate = null)
	{
		try
		{
			SetLoadingStatus(ls, true);

			var loadDate = DateTime.UtcNow;

			_ = await CommonService.HasNetworkConnectionAsync(true);

			NotificationsDisabledItem[]? _items = [];

			NotificationsDisabledResponse? response = null;
			List<NotificationsDisabledItem>? items = [];

			var queryData = new NotificationsDisabledTeamRequest(searchText);

			if (lastLoadDate != null)
			{
				queryData.ChangedSince = lastLoadDate;
			}

			// Reset before the request, so a failed or full page leaves paging open.
			IsInfinitLoadFinished = false;

			response = await SApiService.GetTeamNotificationsDisabledAsync(queryData);

			if (response?.Notifications != null)
			{
				items = [.. response.Notifications];

				// If Limit were 20 and 12 items came back, no further pages exist.
				if (items.Count < queryData.Limit)
				{
					IsInfinitLoadFinished = true;
				}
			}

			_items = [.. items];

			// Infinite loading adds the new page after the earlier ones; any other state replaces
			// the list.
			if (LoadState == LoadingState.InfinitLoading)
			{
				Items = [.. Items, .. items.Select(a => { a.TapCommand = new Command(async () => await TapItem(a)); return a; })];
			}
			else
			{
				Items = [.. _items.Select(a => { a.TapCommand = new Command(async () => await TapItem(a)); return a; })];
			}

			//Load offline images.
			if (!await CommonService.HasNetworkConnectionAsync(false))
			{
				// Offline, each team's thumb and logo are tried one after another, across all
				// loaded pages.
				foreach (var item in Items)
				{
					await CommonService.TryToLoadOfflineImageForTeamAsync(item.Team, ImageType.Thumb);
					await CommonService.TryToLoadOfflineImageForTeamAsync(item.Team, ImageType.Logo);
				}
			}
		}
		catch (Exception ex)
		{
			var eventAttributes = new Dictionary<string, object> { { "Url", "Load Notification List" }, { "Response", "" } };
			Singleton<AnalyticsService>.Instance.Record(JcAnalyticEvent.APIAdventure.ToString(), true, DateTime.UtcNow, eventAttributes, ex);
		}
		finally
		{
			// Runs even after an error, so the spinner never stays on.
			SetLoadingStatus(LoadingState.None, false);
		}
	}

	[RelayCommand]
	static async Task SelectTeamNotification(NotificationsDisabledItem? item)
	{
		if (item == null)
		{
			return;
		}
		// The team's ClubLocalId is passed as a query parameter under App.IDKey.
		await Shell.Current.GoToAsync($"{Routes.TeamNotificationDetails}?{App.IDKey}={item.Team.ClubLocalId}");
	}

	async Task TapItem(object param)
	{
		try
		{
			if (param is NotificationsDisabledItem item)
			{
				await Shell.Current.GoToAsync($"{Routes.TeamNotificationDetails}?{App.IDKey}={item.Team.ClubLocalId}");
			}
		}
		catch (Exception ex)
		{
			var eventAttributes = new Dictionary<string, object> { { "Url", "ListView ItemSelected" }, { "Response", "" } };
			Singleton<AnalyticsService>.Instance.Record(JcAnalyticEvent.APIAdventure.ToString(), true, DateTime.UtcNow, eventAttributes, ex);

		}
	}

	[RelayCommand]
	async Task RemainingItemsThresholdReached()
	{
		// Stops requests once a short page has arrived.
		if (IsInfinitLoadFinished)
			return;

		await LoadList(LoadingState.InfinitLoading, SearchText, LastLoadDate);
	}

}
