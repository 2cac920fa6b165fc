/*
 * Builds head-to-head game stat rows by chaining three service lookups and then pairing home and
 * away values. GetGameStatsViewItemsAsync fetches game stats, then team info, then stat modules,
 * and stores each in a protected field that later steps read. It returns null as soon as one of
 * them is missing. BuildStatsList then emits a header per module followed by one row per stat type
 * that both teams report. Every step is virtual, so a subclass can replace any lookup or the
 * formatting.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Model;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix.Library.Collections;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class GameStatsViewModel 
{
    protected TeamService TeamService { get; }
    protected Event Game { get; }
    protected TSTeam Team { get; }

    protected TeamInfo teamInfo;
    protected List<StatModules> statModules;
    protected GameStats gameStats;

    public GameStatsViewModel(TeamService teamService, Event game, TSTeam team)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        Game = game;
        Team = team;
    }

    /// <summary>
    /// Call order matters: GetStatModulesAsync reads teamInfo, and BuildStatsList reads gameStats
    /// and statModules. Null means no stats could be matched.
    /// </summary>
    public virtual async Task<List<ViewItem>> GetGameStatsViewItemsAsync()
    {
        gameStats = await GetGameStatsAsync();
        if (gameStats == null)
        {
            return null;
        }

        teamInfo = await GetTeamInfoAsync();
        if (teamInfo == null)
        {
            return null;
        }

        statModules = await GetStatModulesAsync();
        if (statModules == null || !statModules.Any())
        {
            return null;
        }

        return BuildStatsList() ?? [];
    }

    protected virtual async Task<TeamInfo> GetTeamInfoAsync()
    {
        // The external team id comes from the first extended attribute whose key matches
        // case-insensitively; a blank or missing value stops the chain.
        var ralradex_team_id = Team?.ExtendedAttributes?.FirstOrDefault(x => x.Key.EqualsIgnoreCase("ralradex_team_id"))?.Value;
        if (string.IsNullOrWhiteSpace(ralradex_team_id))
        {
            return null;
        }

        return await TeamService.TeamInfoAsync(ralradex_team_id);
    }

    protected virtual async Task<List<StatModules>> GetStatModulesAsync()
    {
        // Needs the teamInfo from the previous step.
        if (teamInfo?.SportId == null)
        {
            return null;
        }

        return await TeamService.GetStatModulesAsync(teamInfo?.SportId ?? 0);
    }

    protected virtual async Task<GameStats> GetGameStatsAsync()
    {
        // A missing game or missing game details gives an empty id, so no request is made.
        var originatorId = Game?.GameDetails?.OriginatorId ?? string.Empty;
        if (string.IsNullOrWhiteSpace(originatorId))
        {
            return null;
        }

        return await TeamService.GetGameStatsAsync(originatorId);
    }

    protected virtual List<ViewItem> BuildStatsList()
    {
        var statList = new List<ViewItem>();

        foreach (var statModule in statModules)
        {
            // Checked for each module, so a game missing either side yields an empty list, not
            // null.
            if (gameStats?.HomeTeam == null || gameStats.AwayTeam == null)
            {
                continue;
            }

            var homeTeamModule = gameStats.HomeTeam?.FirstOrDefault(x => x.StatModuleId.Equals(statModule.Id));
            var awayTeamModule = gameStats.AwayTeam?.FirstOrDefault(x => x.StatModuleId.Equals(statModule.Id));
            var hasHomeTeamModuleStatValue = homeTeamModule?.Values?.Any() ?? false;
            var hasAwayTeamModuleStatValue = awayTeamModule?.Values?.Any() ?? false;
            
            // A module appears only when both teams have values in it.
            if(!hasHomeTeamModuleStatValue || !hasAwayTeamModuleStatValue)
            {
                continue;
            }

            // The stat columns of the header stay empty. It is added before the stat types are
            // checked, so it can stand alone if every type is skipped.
            statList.Add(new TeamStatsHeaderModel
            {
                StatModuleTitle = statModule.ShortName,
                CurrentTeamStat = string.Empty,
                OpponentTeamStat = string.Empty,
                StatTitle = string.Empty
            });

            foreach (var statType in statModule.StatTypes)
            {
                if(statType == null)
				{
                    continue;
                }
                var homeStatValue = GetStatValueOrDefault(homeTeamModule, statType.Key);
                var awayStatValue = GetStatValueOrDefault(awayTeamModule, statType.Key);

                // double.MinValue marks a stat that is absent on one side; that row is dropped
                // rather than shown one-sided.
                if (homeStatValue.Equals(double.MinValue) || awayStatValue.Equals(double.MinValue))
                {
                    continue;
                }

                var homeRoundedAndFormattedStat = RoundAndFormatStat(homeStatValue, statType);
                var awayRoundedAndFormattedStat = RoundAndFormatStat(awayStatValue, statType);

                if(string.IsNullOrWhiteSpace(homeRoundedAndFormattedStat) || 
                    string.IsNullOrWhiteSpace(awayRoundedAndFormattedStat))
                {
                    continue;
                }

                statList.Add(new TeamStatsModel
                {
                    CurrentTeamStat = homeRoundedAndFormattedStat,
                    StatTitle = statType.Name ?? string.Empty,
                    OpponentTeamStat = awayRoundedAndFormattedStat
                });
            }
        }

        return statList;
    }

    protected virtual double GetStatValueOrDefault(TeamGameStat homeTeamModule, string statKey)
    {
        // Returns the sentinel when the module, its values or the key is missing.
        return homeTeamModule?.Values?.TryGetDouble(statKey) ?? double.MinValue;
    }

    /// <summary>
    /// "percentage" scales by 100 and keeps two decimals (0.4567 gives "45.67%").
    /// "minutes_and_seconds" shows whole minutes only (125 gives "2 min"). Any other formatter
    /// rounds to one decimal with halves away from zero (2.25 gives "2.3").
    /// </summary>
    protected virtual string RoundAndFormatStat(double statValue, StatType statType)
    {
        var roundedStat = Math.Round(statValue, 1, MidpointRounding.AwayFromZero);
        return statType?.Formatter switch
        {
            "percentage" => $"{Math.Round(statValue * 100, 2)}%",
            "minutes_and_seconds" => $"{Math.Floor(statValue / 60)} min",
            _ => roundedStat.ToString()
        } ?? string.Empty;

    }
}
