/*
 * Loads a team's current-season statistics and exposes them as observable collections for a
 * player-stats tab and a team-stats tab. LoadPageAsync picks one of two data paths with
 * Team.IsRalradexTeam(): a Ralradex path keyed by season and subseason ids, or a program path
 * keyed by the team's program originator id. Each path first calls SetStatModules to fill the
 * shared statModules field, then builds either per-module player sections or
 * current-versus-opponent team rows, depending on IsOnTeamStats.
 * SetPlayerStatsObservableCollection and SetTeamStatsObservableCollection replace the bound
 * collections and set the visibility flags, while TabSwitched switches tabs and reloads once for
 * team stats. Load failures go through ThrowUserFriendlyException, and the ad callbacks clear
 * loading state and hide a failed ad slot through ViewManager.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Exceptions;
using LanvaNix.Services;
using LanvaNix.Services.Ads;
using LanvaNix.Services.Models;
using LanvaNix._Common.ViewModels;
using LanvaNix.Services.Model;
using LanvaNix.Platforms.Views;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Resources.Strings;
using LanvaNix.Extensions;
using LanvaNix._Common;

namespace LanvaNix.Features;

[QueryProperty(nameof(Team), "TSTeam")]
public partial class StatsViewModel : BaseViewModel, IAdManager
{
    /// <summary>
    /// Source of teams, stats, stat modules and rosters; the constructor rejects null, so it is set
    /// from construction on.
    /// </summary>
    protected TeamService TeamService { get; }
    /// <summary>
    /// Used only to hide ad slots; Dispose clears it so later ad callbacks do nothing.
    /// </summary>
    public IStatsViewManager? ViewManager { get; set; }

    /// <summary>
    /// Filled by SetStatModules and read by every stat builder, so SetStatModules must finish
    /// before any Set...PlayerStats or Set...TeamStats call; when null, the builders produce null
    /// or empty results.
    /// </summary>
    protected List<StatModules>? statModules;
    /// <summary>
    /// Makes the first switch to the team tab trigger a reload; nothing shown here sets it back to
    /// false.
    /// </summary>
    protected bool hasLoadedTeamStats;

    /// <summary>
    /// Filled from the "TSTeam" query parameter; LoadPageAsync needs a non-null Id on it.
    /// </summary>
    [ObservableProperty]
    private TSTeam team;

    [ObservableProperty]
    private ObservableCollection<TeamStatsModel> teamStatsGridItems;

    [ObservableProperty]
    private ObservableCollection<StatSection> playerStatSectionsItems;

    /// <summary>
    /// Chooses which builder a load runs and which of ShowTeamStats or ShowPlayerStats can become
    /// true.
    /// </summary>
    [ObservableProperty]
    private bool isOnTeamStats;

    [ObservableProperty]
    private bool showTeamStats;

    [ObservableProperty]
    private bool showPlayerStats;

    [ObservableProperty]
    private bool isRefreshing;

    [ObservableProperty]
    string emptyViewMessage;

    [ObservableProperty]
    private bool showEmptyView;

    /// <summary>
    /// Both ad items start in loading state; DidFailToReceiveAd compares by reference against these
    /// two instances to pick the slot to hide.
    /// </summary>
    public AdViewItem AdTopViewItem { get; set; } = new AdViewItem { EventCategory = EventCategory.Stat, IsLoading = true };
    public AdViewItem AdBottomViewItem { get; set; } = new AdViewItem { EventCategory = EventCategory.Stat, IsLoading = true };

    public StatsViewModel(TeamService teamService)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        IsOnTeamStats = false;
        ShowTeamStats = false;
        ShowPlayerStats = false;
        hasLoadedTeamStats = false;
        ShowEmptyView = false;
        // The page opens on the player tab, so the player empty message is the starting text.
        EmptyViewMessage = AppRes.NoPlayerStatsToShow;
    }


    #region BaseViewModel

    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // ThrowUserFriendlyException always throws, so a missing team or id ends the load here
        // with the error.
        if (Team?.Id == null || TeamService == null)
        {
            ThrowUserFriendlyException();
            return;
        }

        if (Team.IsRalradexTeam())
        {
            await SetRalradexStats(loadArgs.ForceDataLoad);
        }
        else
        {
            await SetProgramStats(loadArgs.ForceDataLoad);
        }

        // Reached only when the chosen path completes; an exception from either branch skips
        // resetting IsRefreshing.
        IsRefreshing = false;
    }

    protected override void Dispose(bool disposing)
    {
        ViewManager = null;
        base.Dispose(disposing);
    }

    #endregion

    #region Setting Stats

    protected virtual async Task SetProgramStats(bool forceReload)
    {
        // A missing originator id becomes an empty string for the service calls.
        var programId = Team?.ProgramOriginatorId ?? string.Empty;
        var currentProgramTeam = await GetCurrentProgramTeam(forceReload, programId);
        // GetCurrentProgramTeam throws when no team matches, so -1 is passed only when the found
        // team has no SportId.
        await SetStatModules((int)(currentProgramTeam?.SportId ?? -1));

        if (IsOnTeamStats)
        {
            await SetProgramTeamStats(forceReload, programId, currentProgramTeam);
        }
        else
        {
            await SetProgramPlayerStats(forceReload, programId, currentProgramTeam);
        }
    }

    protected virtual async Task SetProgramPlayerStats(bool forceReload, string programId, ProgramTeam? currentProgramTeam)
    {
        // Fetches every player stat in the program; a null result becomes an empty list.
        List<ProgramSeasonPlayerStat>? seasonPlayerStats = await TeamService.GetProgramSeasonPlayerStatsAsync(programId, forceReload)
                                                               ?? new List<ProgramSeasonPlayerStat>();


        if (seasonPlayerStats?.Any() != true)
        {
            // Returns without touching PlayerStatSectionsItems, so sections from an earlier load
            // stay in the collection.
            ShowEmptyView = true;
            return;
        }

        // Keeps only players whose TeamId matches the current program team, ignoring case.
        var currentTeamPlayerStats = seasonPlayerStats?.Where(playerStat => playerStat.TeamId.EqualsIgnoreCase(currentProgramTeam?.TeamId)).ToList();
        if (!currentTeamPlayerStats!.Any())
        {
            ShowEmptyView = true;
            return;
        }

        // Builds one inner list per stat module, in statModules order. A player is included for a
        // module when it has a PlayerId and a Values entry for that module key; players with
        // neither first nor last name become null and are filtered out. Inner lists may end up
        // empty; SetPlayerStatsObservableCollection drops those sections.
        var statSectionList = statModules?.Select(module => currentTeamPlayerStats?
                                                                    .Where(p => !string.IsNullOrWhiteSpace(p.PlayerId) && (p.Values?.ContainsKey(module.Key) ?? false) && (p.Values?.Any() ?? false))
                                                                    .Select(playerStat =>
                                                                    {
                                                                        if (playerStat.Values?.Any() != true ||
                                                                            (string.IsNullOrWhiteSpace(playerStat.FirstName)
                                                                             && string.IsNullOrWhiteSpace(playerStat.LastName)))
                                                                        {
                                                                            return null;
                                                                        }

                                                                        var playerName = playerStat?.ProgramSeasonPlayerStatName();
                                                                        var playerJerseyNumber = playerStat.JerseyNumber ?? string.Empty;
                                                                        // Looks up the module's value dictionary by
                                                                        // case-insensitive key, falling back to an empty
                                                                        // dictionary.
                                                                        var playerStatValues = playerStat.Values?.FirstOrDefault(player => player.Key.EqualsIgnoreCase(module.Key)).Value
                                                                                               ?? new Dictionary<string, object>();
                                                                        return GetPlayerStat(module, playerStatValues, playerName, playerJerseyNumber);
                                                                    })
                                                                    .Where(playerStat => playerStat != null)
                                                                    .ToList())
                               .ToList();

        // The list is null when statModules is null; SetPlayerStatsObservableCollection copes with
        // that.
        SetPlayerStatsObservableCollection(statSectionList!);
    }

    protected virtual async Task SetProgramTeamStats(bool forceReload, string programId, ProgramTeam? currentProgramTeam)
    {
        // The current team's entry becomes the current column and every other team in the same
        // season is summed into the opponent column. Example: current team A with goals 2, teams B
        // and C with goals 3 and 4.5 give Current "2" and Opponent "7.5".
        var programSeasonTeamStatsList = await GetProgramSeasonTeamStatsList(forceReload, programId, currentProgramTeam);

        var currentTeamStats = programSeasonTeamStatsList?.FirstOrDefault(x => x.TeamId.EqualsIgnoreCase(currentProgramTeam?.TeamId));
        // Taken out so the opponent sum excludes the current team; when no entry matches,
        // currentTeamStats is null, every team counts as an opponent and the current column is
        // "0".
        programSeasonTeamStatsList?.Remove(currentTeamStats);

        var teamStatsItems = statModules?.SelectMany(module => module.StatTypes?.Select(statType => new TeamStatsModel
        {
            StatTitle = statType.Name,
            StatModuleTitle = module.ShortName,
            OpponentTeamStat = GetFormattedOpponentTeamStat(programSeasonTeamStatsList, module.Key, statType.Key),
            CurrentTeamStat = GetFormattedStat(currentTeamStats, module.Key, statType.Key)
        })).Where(stat => stat.CurrentTeamStat != "0" || stat.OpponentTeamStat != "0")
                               .ToList() ?? new List<TeamStatsModel>();

        SetTeamStatsObservableCollection(teamStatsItems);
    }

    protected virtual async Task<ProgramTeam?> GetCurrentProgramTeam(bool forceReload, string programId)
    {
        var teamList = await TeamService.GetProgramTeamsAsync(programId, forceReload) ?? Enumerable.Empty<ProgramTeam>();
        // Matches the program team's Id against Team.OriginatorId without regard to case.
        var currentTeam = teamList?.FirstOrDefault(x => x.Id.EqualsIgnoreCase(Team?.OriginatorId));
        if (currentTeam is null)
        {
            ThrowUserFriendlyException();
        }

        return currentTeam;
    }

    protected virtual async Task<List<ProgramSeasonTeamStats>?> GetProgramSeasonTeamStatsList(bool forceReload, string programId, ProgramTeam? currentProgramTeam)
    {
        // A null result throws; otherwise only entries from the current program team's season are
        // kept.
        var teamStats = await TeamService.GetProgramSeasonTeamStatsAsync(programId, forceReload);
        if (teamStats is null)
        {
            ThrowUserFriendlyException();
        }

        var programSeasonTeamStatsList = teamStats?.Where(x => x.SeasonId.EqualsIgnoreCase(currentProgramTeam?.SeasonId)).ToList();
        return programSeasonTeamStatsList;
    }

    protected virtual string GetFormattedOpponentTeamStat(IEnumerable<ProgramSeasonTeamStats>? teams, string moduleKey, string statTypeKey)
    {
        // Per team, a missing module or stat type key adds nothing and a null value adds 0; the
        // values are summed and passed through RoundToDecimals(2). A null teams list yields 0.
        // Example: values "2" and "3.5" sum to 5.5.
        var parsedNumber = teams?.SelectMany(t =>
                         {
                             // Attempt to get the dictionary for the module key
                             if (!t.Values.TryGetValue(moduleKey, out var moduleValues))
                             {
                                 return Array.Empty<double>();
                             }

                             // Attempt to get the value for the stat type key
                             if (!moduleValues.TryGetValue(statTypeKey, out var val))
                             {
                                 return Array.Empty<double>();
                             }

                             // Parse val (which is an object) into a double number
                             return [val != null ? val.ToString().TryParseStringToDouble() : 0];
                         })
                         .Sum()
                         .RoundToDecimals(2) ?? 0;

        // Formatted with the device culture, so the decimal separator follows the user's locale;
        // zero still formats as "0" for the row filter.
        return parsedNumber.ToString(CultureInfo.CurrentCulture);
    }

    protected virtual string GetFormattedStat(ProgramSeasonTeamStats? currentTeamStats, string moduleKey, string statTypeKey)
    {
        // Try to retrieve the inner dictionary for the module key
        if (currentTeamStats == null || !currentTeamStats.Values.TryGetValue(moduleKey, out var moduleValues))
        {
            // A null team or absent module key both give "0", matching the filter used by the
            // team-stats builders.
            return "0";
        }

        // Try to retrieve the value for the stat type key
        if (!moduleValues.TryGetValue(statTypeKey, out var value))
        {
            return "0";
        }

        // Convert the value to a string, then parse to a double and round
        var parsedNumber = value?.ToString()?.TryParseStringToDouble().RoundToDecimals(2) ?? 0;
        return parsedNumber.ToString(CultureInfo.CurrentCulture);
    }

    protected virtual async Task SetRalradexStats(bool forceReload)
    {
        // Both lookups use Team.TeamId(); an absent id becomes an empty string.
        var ralradexSeasonTeamInfo = await TeamService.TeamInfoAsync(Team?.TeamId() ?? string.Empty, forceReload);
        var teamId = Team?.TeamId() ?? string.Empty;

        var currentSeason = ralradexSeasonTeamInfo?.Seasons?.FirstOrDefault(x => x.Current);
        // int.MinValue marks "not found" for both the current subseason id and the season team id.
        var currentSubseasonId = currentSeason?.Subseasons?.FirstOrDefault(x => x.Current)?.Id ?? int.MinValue;
        var seasonTeamId = currentSeason?.SeasonTeamId ?? int.MinValue;

        // Without a current season, current subseason or season team id there is nothing to query,
        // so the load fails with the user message.
        if (currentSubseasonId == int.MinValue || seasonTeamId == int.MinValue)
        {
            ThrowUserFriendlyException();
            return;
        }

        // Stat modules come from the team info's sport, with -1 when the info is missing.
        await SetStatModules(ralradexSeasonTeamInfo?.SportId ?? -1);

        if (IsOnTeamStats)
        {
            await SetRalradexTeamStats(teamId, seasonTeamId, currentSubseasonId, forceReload);
        }
        else
        {
            await SetRalradexPlayerStats(teamId, seasonTeamId, currentSubseasonId, forceReload);
        }
    }

    protected virtual async Task SetRalradexPlayerStats(string teamId, int seasonTeamId, int subSeasonId, bool forceReload = false)
    {
        var ralradexPlayerStats = await TeamService.GetRalradexPlayerStatsAsync(statModules, teamId, seasonTeamId, subSeasonId, forceReload);
        // The roster is requested with false whatever forceReload is; names and jersey numbers
        // come from it, not from the stat records.
        var roster = await TeamService.GetTeamRosterPersonasAsync(Team, false);

        // One section per module, matching records by StatModuleId against module.Id. Records need
        // a positive PlayerId and at least one value. Each is joined to the roster by comparing
        // OriginatorId with PlayerId as text, ignoring case; players missing from the roster or
        // without any name are dropped.
        var statSectionList = statModules?.Select(stat => ralradexPlayerStats?
                                                              .Where(ps => ps.PlayerId > 0 && ps.StatModuleId == stat.Id && (ps.Values?.Any() ?? false))
                                                              .Select(playerStat =>
                                                              {
                                                                  // JERSEY NUMBER
                                                                  var playerInTeam = roster?.FirstOrDefault(p => p.OriginatorId.Equals(playerStat.PlayerId.ToString(), StringComparison.OrdinalIgnoreCase));

                                                                  // PLAYER NAME
                                                                  if (playerStat.Values.Count <= 0 || (string.IsNullOrWhiteSpace(playerInTeam?.FirstName) && string.IsNullOrWhiteSpace(playerInTeam?.LastName)))
                                                                  {
                                                                      return null;
                                                                  }

                                                                  var playerName = playerInTeam?.SeasonedRosteredMemberName();
                                                                  var playerJerseyNumber = playerInTeam?.JerseyNumber ?? string.Empty;

                                                                  return GetPlayerStat(stat, playerStat.Values, playerName, playerJerseyNumber);
                                                              })
                                                              .Where(playerStat => playerStat != null)
                                                              .ToList())
                               .ToList();

        SetPlayerStatsObservableCollection(statSectionList!);
    }

    protected virtual async Task SetRalradexTeamStats(string teamId, int seasonTeamId, int subSeasonId, bool forceReload = false)
    {
        // Current and opponent columns are read from the same result, keyed by module.Id rather
        // than module.Key.
        var ralradexTeamStats = await TeamService.GetRalradexTeamStatsAsync(statModules, teamId, seasonTeamId, subSeasonId, forceReload);

        var teamStatsItems = statModules?.SelectMany(module => module.StatTypes?.Select(statType => new TeamStatsModel
        {
            StatTitle = statType.Name,
            StatModuleTitle = module.ShortName,
            OpponentTeamStat = GetRalradexFormattedStat(ralradexTeamStats, false, module.Id, statType.Key),
            CurrentTeamStat = GetRalradexFormattedStat(ralradexTeamStats, true, module.Id, statType.Key)
        })).Where(stat => stat.CurrentTeamStat != "0" || stat.OpponentTeamStat != "0")
                               .ToList() ?? new List<TeamStatsModel>();

        SetTeamStatsObservableCollection(teamStatsItems);
    }

    protected virtual string GetRalradexFormattedStat(TeamStats? teamStats, bool isCurrentTeam, string moduleKey, string statTypeKey)
    {
        object? value = null;
        // Chooses the current or opponent list, then takes the first entry whose StatModuleId
        // equals the module key.
        var teamStat = (isCurrentTeam ? teamStats?.CurrentTeamStats : teamStats?.OpponentStats)?.FirstOrDefault(x => x.StatModuleId.Equals(moduleKey));
        // A missing entry, null Values or absent stat type all give "0".
        if (teamStat is null || teamStat.Values?.TryGetValue(statTypeKey, out value) != true)
        {
            return "0";
        }

        var parsedNumber = value != null ? value.ToString().TryParseStringToDouble().RoundToDecimals(2) : 0;
        return parsedNumber.ToString(CultureInfo.CurrentCulture);
    }

    #endregion
    
    #region Shared Stat Methods

    protected virtual async Task SetStatModules(int sportId)
    {
        // Always requested with false, so a pull-to-refresh does not force a new module fetch; a
        // null result fails the load.
        statModules = await TeamService.GetStatModulesAsync(sportId, false);
        if (statModules == null)
        {
            ThrowUserFriendlyException();
        }
    }

    protected virtual PlayerStat GetPlayerStat(StatModules? stat, Dictionary<string, object>? playerStatValues,
                                               string? PlayerName, string? playerJerseyNumber)
    {
        // Key whould be the stat type key and the value would be the stat type title.
        // Ex. { “rr”: “R/R”, “goals”: “G(s)”, “assists”: “A(s)” }
        var abbrevDictionary = stat?.StatTypes?.ToDictionary(
            se => se.Key,
            se => se.Abbrev
        ) ?? new Dictionary<string, string>();

        // Key would be the stat type key and the value would be the number of the key stat type (which would be stored in playerStatValues object below.
        // Ex. { “rr”: “8:4”, “goals”: “3”, “assists”: “2” }
        var statsData = playerStatValues?
                        .Where(kv => abbrevDictionary.ContainsKey(kv.Key))
                        .GroupBy(kv => abbrevDictionary[kv.Key])
                        .ToDictionary(
                            g => g.Key,
                            g =>
                            {
                                var value = g.First().Value;
                                // A null value stays null in StatsData instead of becoming "0".
                                return value?.ToString().TryParseStringToDouble().RoundToDecimals(2).ToString(CultureInfo.CurrentCulture);
                            });

        var playerStat = new PlayerStat
        {
            PlayerName = PlayerName,
            JerseyNumber = playerJerseyNumber,
            StatsData = statsData,
            StatsDataTitle = stat?.ShortName ?? string.Empty, // This would be ex. K/H/C/F/GK/PN
        };

        return playerStat;
    }

    protected virtual void SetPlayerStatsObservableCollection(List<List<PlayerStat>> statSectionList)
    {
        var sections = statSectionList?.Select(playerStatList => new StatSection
        {
            PlayerStatsList = playerStatList,
            GridViewHeight = (playerStatList?.Count ?? 0) * 30 + 25, // these will be set initially on how we determine the length of the grid view and its column titles.
        }).Where(statSection => statSection?.PlayerStatsList?.Any() ?? false).ToList();

        // Shown only if the user is still on the player tab, so a player load finishing while the
        // team tab is open does not show its grid.
        ShowPlayerStats = !IsOnTeamStats && (sections?.Any() ?? false);
        ShowEmptyView = !ShowPlayerStats;
        // A new collection is assigned instead of editing the old one, so the bound view gets one
        // property change.
        PlayerStatSectionsItems = new ObservableCollection<StatSection>(sections ?? new List<StatSection>());
    }

    protected virtual void SetTeamStatsObservableCollection(List<TeamStatsModel>? teamStatsItems)
    {
        // Shown only while the team tab is open; otherwise the empty view is flagged.
        ShowTeamStats = IsOnTeamStats && (teamStatsItems?.Any() ?? false);
        ShowEmptyView = !ShowTeamStats;
        TeamStatsGridItems = new ObservableCollection<TeamStatsModel>(teamStatsItems ?? new List<TeamStatsModel>());
    }

    #endregion

    #region Commands

    [RelayCommand]
    protected virtual void ThrowUserFriendlyException()
    {
        // Set before throwing so the page shows the empty view whether or not the exception is
        // caught.
        ShowEmptyView = true;

        var message = AppRes.CurrentSeasonStatUnavailable;
        // Independent teams get their own message in place of the current-season one.
        if (Team?.IsIndependentTeam() ?? false)
        {
            message = AppRes.UnavailableForIndependentTeams;
        }

        throw new UserFriendlyException($"Unable to Load Stats for {Team?.Name}", message, null);
    }

    [RelayCommand]
    public virtual void PullToRefresh()
    {
        // Passes true to ReloadPage, whereas TabSwitched passes false.
        ReloadPage(default, true);
    }

    #endregion

    public virtual void TabSwitched(bool isSwitchingToTeamStatsView = false)
    {
        // The flags are recomputed from the collections already loaded so the tab changes at once,
        // before any reload.
        IsOnTeamStats = isSwitchingToTeamStatsView;
        ShowTeamStats = IsOnTeamStats && TeamStatsGridItems?.Any() == true;
        ShowPlayerStats = !IsOnTeamStats && PlayerStatSectionsItems?.Any() == true;
        ShowEmptyView = (!IsOnTeamStats && PlayerStatSectionsItems?.Any() != true) || (IsOnTeamStats && TeamStatsGridItems?.Any() != true);

        // The first page load runs on the player tab and builds no team rows, so the first switch
        // to the team tab reloads once to build them.
        if (IsOnTeamStats && !hasLoadedTeamStats)
        {
            hasLoadedTeamStats = true;
            ReloadPage(default, false);
        }

        // Set after the reload starts; the empty view message follows the selected tab.
        EmptyViewMessage = IsOnTeamStats ? AppRes.NoTeamStatsToShow : AppRes.NoPlayerStatsToShow;
    }
    
    #region IAdManager

    public void DidReceiveAd(BaseAdViewItem viewItem)
    {
        // Clearing IsLoading is the only effect of a received ad.
        viewItem.IsLoading = false;
    }

    public void DidFailToReceiveAd(BaseAdViewItem viewItem)
    {
        viewItem.IsLoading = false;

        // Reference equality picks the slot; any other item only has its loading state cleared.
        if (viewItem == AdTopViewItem)
        {
            ViewManager?.HideTopAd();
        }
        else if (viewItem == AdBottomViewItem)
        {
            ViewManager?.HideBottomAd();
        }
    }

    #endregion
}
