/*
 * Loads a team's standings table and exposes it as observable rows, along with two ad slots.
 * LoadPageAsync clears the rows and then takes one of two paths. Teams for which IsRalradexTeam is
 * true read standings for their current season and subseason. Other teams get rows assembled from
 * program standings, program teams, divisions and the sport's standings module. On a first load
 * that produces rows, the keys of the first row become datagrid columns through the view manager.
 * Failures go through ThrowUserFriendlyException, which clears IsRefreshing and throws, and the ad
 * callbacks clear loading flags and hide a slot that failed.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Exceptions;
using LanvaNix.Platforms.Views;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Ads;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features;

[QueryProperty(nameof(Team), "TSTeam")]
public partial class StandingsViewModel : BaseViewModel, IAdManager
{
    /// <summary>
    /// Filled from the "TSTeam" navigation query parameter, and it must carry an Id before a load
    /// can proceed.
    /// </summary>
    [ObservableProperty] private TSTeam team;
    /// <summary>
    /// Always replaced with a new collection rather than edited in place, so the view sees each
    /// load as a whole new set of rows.
    /// </summary>
    [ObservableProperty] private System.Collections.ObjectModel.ObservableCollection<StandingsViewItem> standingsViewItems;
    [ObservableProperty] private bool isRefreshing;
    [ObservableProperty] private bool hasStandings;
    [ObservableProperty] private string standingsDivisionName;

    protected TeamService TeamService { get; }

    public IStandingsViewManager ViewManager { get; set; }
    /// <summary>
    /// Both ad slots start out loading; only DidReceiveAd or DidFailToReceiveAd clears the flag.
    /// </summary>
    public AdViewItem AdTopViewItem { get; set; } = new AdViewItem { EventCategory = EventCategory.Standings, IsLoading = true };
    public AdViewItem AdBottomViewItem { get; set; } = new AdViewItem { EventCategory = EventCategory.Standings, IsLoading = true };

    public StandingsViewModel(TeamService teamService)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));

        HasStandings = false;
    }

    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // Reset before any checks, so a load that fails or finds no standings leaves an empty
        // table rather than the previous rows.
        StandingsViewItems = new System.Collections.ObjectModel.ObservableCollection<StandingsViewItem>();

        if (Team?.Id == null || TeamService == null)
        {
            ThrowUserFriendlyException("Team information could not be retrieved.");
            return;
        }

        if (Team.IsRalradexTeam())
            await SetRalradexTeamStandings(loadArgs.ForceDataLoad);
        else
            await SetProgramStandings(loadArgs.ForceDataLoad);

        // Add columns to datagrid based on standings data
        if (!PageWasLoaded && StandingsViewItems.Any())
            AddColumns();

        // Only the success path reaches this line; failure paths clear the flag inside
        // ThrowUserFriendlyException before throwing.
        IsRefreshing = false;
    }

    protected override void Dispose(bool disposing)
    {
        // Drops the view reference before the base disposal so later callbacks such as a failed ad
        // find no view to update.
        ViewManager = default;
        base.Dispose(disposing);
    }

    protected virtual void AddColumns()
    {
        // Columns come only from the first row's dictionary keys, and blank keys are skipped.
        // HasStandings is set to true even when that row has no data.
        var data = StandingsViewItems.FirstOrDefault()?.StandingsData;

        data?.Where(data => !string.IsNullOrWhiteSpace(data.Key))
            .ToList()
            .ForEach(data =>
            {
                ViewManager?.AddStandingColumn(data.Key);
            });

        HasStandings = true;
    }

    protected virtual async Task SetRalradexTeamStandings(bool forceDateReload)
    {
        // Get RALRADEX team info from Id and get current season
        var teamInfo = await TeamService.TeamInfoAsync(Team.TeamId());
        if (teamInfo == null)
        {
            ThrowUserFriendlyException("Team information could not be retrieved.");
            return;
        }

        var season = teamInfo?.Seasons?.FirstOrDefault(x => x.Current);
        // int.MinValue serves as a "not found" marker for a missing current subseason or season
        // team id, which the next check turns into an error.
        var subseasonId = season?.Subseasons?.FirstOrDefault(x => x.Current)?.Id ?? int.MinValue;
        var seasonTeamId = season?.SeasonTeamId ?? int.MinValue;
        if (subseasonId == int.MinValue || seasonTeamId == int.MinValue || season == null)
        {
            ThrowUserFriendlyException("No current season found.");
            return;
        }

        // Get current RALRADEX standings
        var standings = await TeamService.GetRalradexStandingsAsync(subseasonId, seasonTeamId, forceDateReload);
        if (standings != null && standings.Any())
        {
            // The division name is taken from the first entry with a non-blank ContainerName, or
            // is empty when there is none.
            StandingsDivisionName = standings.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.ContainerName))?.ContainerName ?? string.Empty;

            var viewItems = new List<StandingsViewItem>();
            // CreateStandingsViewItem returns null for an entry with null Data, so the collection
            // can hold null rows.
            standings?.ForEach(t => viewItems.Add(CreateStandingsViewItem(t.TeamInstanceName, t.Data)));
            StandingsViewItems = new System.Collections.ObjectModel.ObservableCollection<StandingsViewItem>(viewItems);
        }
    }

    protected virtual async Task SetProgramStandings(bool forceDateReload)
    {
        var programOriginId = Team.ProgramOriginatorId ?? string.Empty;
        // Without a program originator id there is nothing to query, so the load fails here.
        if (string.IsNullOrWhiteSpace(programOriginId))
        {
            ThrowUserFriendlyException("Unable to retrieve your season standings.");
            return;
        }

        var programStandings = await TeamService.GetProgramStandingsAsync(programOriginId, forceDateReload);
        // No standings is not treated as an error; the method returns quietly, leaving the empty
        // collection and HasStandings false.
        if (programStandings == null || !programStandings.Any())
            return;

        var programTeams = await TeamService.GetProgramTeamsAsync(programOriginId, forceDateReload) ?? Enumerable.Empty<ProgramTeam>();
        // Links the page's team to its program record by comparing OriginatorId with the record's
        // Id, ignoring case.
        var currentProgramTeam = programTeams?.FirstOrDefault(x => x.Id.EqualsIgnoreCase(Team.OriginatorId));
        if (currentProgramTeam == null)
        {
            ThrowUserFriendlyException("Could not find team record");
            return;
        }

        // Find standings in division with team record with matching Id
        var currentTeamProgramStandings = programStandings?.FirstOrDefault(standing => standing.TeamRecords?.Any(x => x.TeamId.EqualsIgnoreCase(currentProgramTeam.TeamId)) ?? false);
        if (currentTeamProgramStandings == null)
        {
            ThrowUserFriendlyException("Could not find team standings");
            return;
        }

        var relevantTeamRecords = currentTeamProgramStandings.TeamRecords?.ToList();

        // Get the division with the matching Id - this determines which fields are needed
        var divisions = await TeamService.GetProgramDivisionsAsync(programOriginId, forceDateReload);
        // A standings group's FlightId identifies its division, and the division decides which
        // fields are shown.
        var currentProgramDivision = divisions?.FirstOrDefault(d => (d?.Id).EqualsIgnoreCase(currentTeamProgramStandings.FlightId));
        if (currentProgramDivision == null)
        {
            ThrowUserFriendlyException("Could not find division");
            return;
        }

        StandingsDivisionName = currentProgramDivision?.Name;

        // Get dictionary to map abbreviations to keys
        var standingsModule = await TeamService.GetSportStandingModuleAsync(currentProgramTeam.SportId.ToString(), forceDateReload);
        if (standingsModule == null)
        {
            ThrowUserFriendlyException("Could not find standings");
            return;
        }

        // Maps each standings element key to its short label, which becomes the column header.
        var abbrevDictionary = standingsModule?.StandingsElements?.ToDictionary(se => se.Key, se => se.Abbrev) ?? new Dictionary<string, string>();

        // Get only the fields the division needs
        var relevantKeys = currentProgramDivision?.StandingsPreferences?.DisplayFields?.ToList() ?? new List<string>();

        // Each record is cut down to the division's display fields, relabelled with abbreviations
        // and added in DisplayFields order. For example, fields [wins, losses, pts], abbreviations
        // {wins: W, losses: L} and data {wins: 5, losses: 2, pts: 10} give {W: 5, L: 2}. Here pts
        // is dropped because it has no abbreviation.
        relevantTeamRecords = relevantTeamRecords?.Select(tr =>
        {
            var teamRecordWithRelevantKeys = new TeamRecord
            {
                TeamName = tr.TeamName,
                Data = relevantKeys
                    .Where(key => tr.Data.ContainsKey(key) && abbrevDictionary.ContainsKey(key))
                    .OrderBy(key => relevantKeys.IndexOf(key))
                    .ToDictionary(key => abbrevDictionary[key], key => tr.Data[key])
            };

            return teamRecordWithRelevantKeys;
        })
        .ToList();

        var viewItems = new List<StandingsViewItem>();
        relevantTeamRecords?.ForEach(t => viewItems.Add(CreateStandingsViewItem(t.TeamName, t.Data)));
        StandingsViewItems = new System.Collections.ObjectModel.ObservableCollection<StandingsViewItem>(viewItems);
    }

    protected virtual StandingsViewItem CreateStandingsViewItem(string teamName, Dictionary<string, object> standingData)
    {
        // A null dictionary yields a null row instead of an empty one.
        if (standingData == null)
            return null;

        return new StandingsViewItem
        {
            TeamName = teamName,
            StandingsData = standingData
        };
    }

    protected virtual void ThrowUserFriendlyException(string description)
    {
        // A blank description falls back to the generic error text, and independent teams always
        // get the "unavailable" text instead.
        description = !string.IsNullOrWhiteSpace(description) ? description : AppRes.SorryAnUnknownErrorHasOccurred;
        if (Team?.IsIndependentTeam() == true)
            description = AppRes.UnavailableForIndependentTeams;

        IsRefreshing = false;
        // The title names the team; it reads "for " followed by an empty name when Team is null.
        throw new UserFriendlyException($"Unable to Load Standings for {Team?.Name}", description);
    }

    [RelayCommand]
    protected virtual void PullToRefresh()
    {
        // Pull-to-refresh reloads the page without asking for a forced data reload.
        ReloadPage(forceDataReload: false);
    }

    #region Ad Methods

    public void DidReceiveAd(BaseAdViewItem viewItem)
    {
        if (viewItem == null)
            return;

        // A successful ad only needs its loading indicator cleared; its section stays visible.
        viewItem.IsLoading = false;
    }

    public void DidFailToReceiveAd(BaseAdViewItem viewItem)
    {
        if (viewItem == null)
            return;

        // Reference comparison tells the view which of the two ad sections to hide; an item
        // matching neither only has its flag cleared.
        if (viewItem == AdTopViewItem)
            ViewManager?.UpdateTopAdsSections(false);

        else if (viewItem == AdBottomViewItem)
            ViewManager?.UpdateBottomAdsSection(false);

        viewItem.IsLoading = false;
    }

    #endregion
}
