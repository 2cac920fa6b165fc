/*
 * Runs a paged team search screen. PerformSearch resets to page one and hands the query to the
 * search service, which fetches through OnSearchTeamAsync and sends the outcome to
 * OnSearchTeamResult. LoadMore fetches the next page of the stored query on a worker thread and
 * passes its outcome to the same handler. The handler replaces or appends Items, sets the
 * empty-view texts and flag, and enables load-more only after a full page. Page and query are
 * shared state between the two paths.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Data.XtraReports.Native;
using Microsoft.Maui.ApplicationModel;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

public partial class TeamSearchViewModel : BaseViewModel
{
    [ObservableProperty]
    private string emptyTitle;
    
    [ObservableProperty]
    private string emptySubtitle;
    
    [ObservableProperty]
    private bool isPerformingSearch;
    
    [ObservableProperty]
    private bool showEmptyView;
    
	[ObservableProperty]
	private ObservableRangeCollection<BaseTeamSearchItem> items;

	public ITeamSearchViewManager ViewManager { get; set; }
    
    protected string query;

	/// <summary>
	/// This is both the page size requested and the test for more pages: only a result of exactly
	/// 20 enables load-more.
	/// </summary>
	protected const int ResultsPerPage = 20;
	protected const int MinimumQueryLength = 3;

	protected TeamService TeamService { get; set; }
	protected TeamSearchService SearchService { get; set; }
	/// <summary>
	/// One-based page sent with each fetch. PerformSearch resets it, and LoadMoreAsync raises it
	/// before fetching.
	/// </summary>
	protected int Page = 1;
    
    public TeamSearchViewModel(TeamService teamService)
    {
	    Items = new ObservableRangeCollection<BaseTeamSearchItem>();
	    TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
	    
	    EmptyTitle = AppRes.EmptySearchTitle;
	    EmptySubtitle = AppRes.EmptySearcSubTitle;
	    showEmptyView = true;

	    IsPerformingSearch = false;

	    SearchService = new TeamSearchService
	    {
		    CacheResults = true,
		    MinimumQueryLength = MinimumQueryLength
	    };
    }

    protected override void Dispose(bool disposing)
    {
	    // Later main-thread callbacks use ViewManager?., so after disposal they skip the load-more
	    // call.
	    ViewManager = null;
	    base.Dispose(disposing);
    }

	public virtual void PerformSearch(string query = null)
	{
		IsPerformingSearch = true;
		// Kept so LoadMore fetches further pages of this same query.
		this.query = query;
		Page = 1;
		
		// The search service runs the result handler on a worker thread; the handler goes through
		// the main thread, as load-more's does.
		SearchService
			.Search(query, OnSearchTeamAsync, (q, result, isValid, error) => MainThread.BeginInvokeOnMainThread(() => OnSearchTeamResult(q, result, isValid, error)));
	}
	
	protected virtual async Task<List<TSTeam>> OnSearchTeamAsync(string query)
	{
		// Uses the current Page. A null response becomes an empty list.
		return (await TeamService.SearchTeamsAsync(query, Page, ResultsPerPage))?.ToList() ?? new List<TSTeam>();
	}

	protected virtual void OnSearchTeamResult(string query, List<TSTeam> result, bool isValid, Exception error)
	{
        var queryIsClear = string.IsNullOrWhiteSpace(query);
        // A blank query gets a fresh empty collection. Otherwise the existing collection is kept,
        // or created if null, so later pages append to it.
        Items = !queryIsClear ? Items ?? new ObservableRangeCollection<BaseTeamSearchItem>() : new ObservableRangeCollection<BaseTeamSearchItem>();
        Page = queryIsClear ? 1 : Page;
        ShowEmptyView = Page == 1;
        
		// The searching texts stay only when results arrive. The branches below overwrite them for
		// blank, failed or not-found results.
		if (query?.Length >= 3)
		{
            EmptyTitle = AppRes.SearchingForTeam;
            EmptySubtitle = AppRes.SearchingForTeamMessage;
		}
        
		if (queryIsClear)
		{
			EmptyTitle = AppRes.EmptySearchTitle;
			EmptySubtitle = AppRes.EmptySearcSubTitle;
		}
		else if (error != null)
		{
			EmptyTitle = AppRes.ErrorSearchTitle;
			EmptySubtitle = AppRes.ErrorSearcSubTitle;
		}
		else if (result?.Count > 0)
		{
			// Null teams become plain base items.
			var newItems = result?.Select(CreateTeamSearchItem).ToList();
			ShowEmptyView = newItems?.Any() != true;
			
			// Page one replaces the list; later pages are appended.
			if (Page == 1)
				Items?.Clear();

			Items?.AddRange(newItems);
		}
		else if (isValid)
		{
			EmptyTitle = AppRes.NotFoundSearchTitle;
			EmptySubtitle = AppRes.NotFoundSearcSubTitle;
			ShowEmptyView = true;
		}

		// For example, 20 teams enables load-more, while 7 teams or a null result from a failed
		// load-more disables it.
		var hasMoreItemsToLoad = result?.Count == ResultsPerPage;
		// Callers may run this off the main thread, so the view-manager call and clearing the
		// busy flag go through the main thread.
		MainThread.BeginInvokeOnMainThread(() =>
		{
			ViewManager?.SetLoadMoreEnabled(hasMoreItemsToLoad);
			IsPerformingSearch = false;
		});
	}
	
    protected virtual BaseTeamSearchItem CreateTeamSearchItem(TSTeam team)
    {
		// A null team gives a plain entry instead of throwing.
		if(team == null)
			return new BaseTeamSearchItem();
		
		var image = team.GetTeamImage();
        // Initials are used only when there is no image URL. Each item gets its own command, which
        // passes the item to ShowTeamDetailAction.
        var parsedTeam = new TeamSearchItem
        {
	        Team = team,
            Avatar = new Avatar
            {
                ImageUrl = image,
                Size = 48,
				Sport = team.TeamSportImage(),
                PlaceholderLetters = image == null ? team.Name.GetInitials() : null,
                AvatarColor = team.GetAvatarColor()
			},
	        ShowTeamDetailCommand = new Command<TeamSearchItem>(ShowTeamDetailAction)
		};

        return parsedTeam;
    }
    
    protected virtual void ShowTeamDetailAction(TeamSearchItem team)
    {
	    // Builds the navigation data from the wrapped team and opens the team-details route.
	    var meta = TeamDetailsQueryProperty.Create(team.Team);
	    Navigation.NavigateTo(Routes.Instance.TeamDetailsRoute, meta);
    }

    [RelayCommand]
    public virtual void LoadMore()
    {
	    // Fire-and-forget on the thread pool; LoadMoreAsync sends its outcome back to the main
	    // thread.
	    Task.Run(LoadMoreAsync);
    }

    protected virtual async Task LoadMoreAsync()
    {
	    // The page goes up before the fetch; a thrown fetch steps it back and passes the error to
	    // the result handler, which always runs on the main thread.
	    Page++;
	    List<TSTeam> result;
	    try
	    {
		    result = await OnSearchTeamAsync(query);
	    }
	    catch (Exception ex)
	    {
		    // For example, if page 2 fails, Page returns to 1, so the next LoadMore asks for page
		    // 2 again.
		    Page--;
		    await MainThread.InvokeOnMainThreadAsync(() => OnSearchTeamResult(query, null, false, ex));
		    return;
	    }
	    await MainThread.InvokeOnMainThreadAsync(() => OnSearchTeamResult(query, result, true, null));
    }
}
