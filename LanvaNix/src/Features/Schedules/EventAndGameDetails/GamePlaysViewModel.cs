/*
 * Builds the flat list of rows for a game's play-by-play. It reads the game's teams and id into
 * fields and fetches the intervals through TeamService. For a scoring summary, it puts a
 * per-interval score board first. Then each interval adds a header row followed by its plays. The
 * fields are reset on every GetGamePlaysViewItemsAsync call, and the helper methods read them, so
 * the helpers only work after that call has set the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Schedules.EventAndGameDetails;

public class GamePlaysViewModel : BaseViewModel
{
    /// <summary>
    /// These fields are set in GetGamePlaysViewItemsAsync before any fetch. The score board,
    /// interval filtering and play formatting all read them.
    /// </summary>
    protected Services.Models.Team team1;
    protected Services.Models.Team team2;
    protected bool isScoringSummary;
    protected string gameId;

    protected TeamService TeamService { get; }

    protected Event Game { get; }

    public GamePlaysViewModel(TeamService teamService, Event game)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        Game = game;        
    }

    public virtual async Task<List<ViewItem>> GetGamePlaysViewItemsAsync(bool isScoringSummary= false)
    {
        // Returns null rather than an empty list when there are no game details or no intervals.
        // Callers must handle null.
        if (Game?.GameDetails == null)
        {
            return null;
        }

        team1 = Game.GameDetails?.Team1;
        team2 = Game.GameDetails?.Team2;
        this.isScoringSummary = isScoringSummary;
        // A missing originator id becomes an empty string, which is passed to the service as the
        // game id.
        gameId = Game.GameDetails?.OriginatorId ?? string.Empty;

        List<GameInterval> intervals = await TeamService.GetGamePlaysAsync(gameId);

        if (intervals == null || !intervals.Any())
        {
            return null;
        }

        List<ViewItem> finalViewItems = [];
        if (isScoringSummary)
        {
            List<ViewItem> scoreBoardViewItems = await GetIntervalScoreBoardViewItemsAsync();
            finalViewItems.AddRange(scoreBoardViewItems);
        }
        // Intervals that have no plays, or no scoring plays in a summary, add nothing. If every
        // interval is empty, the result is an empty list, not null.
        finalViewItems.AddRange(intervals.SelectMany(BuildGameIntervalPlayViewItems));

        return finalViewItems;
    }

    protected virtual async Task<List<ViewItem>> GetIntervalScoreBoardViewItemsAsync()
    {
        List<ViewItem> viewItems = [];
        // Uses the gameId field, so it depends on GetGamePlaysViewItemsAsync having run first.
        GameDetailInfo gameDetailInfo = await TeamService.GetGameDetailInfoAsync(gameId);
        if (gameDetailInfo == null)
        {
            return viewItems;
        }
        var scoreByInterval = gameDetailInfo?.ScoreByTimeInterval;
        if (scoreByInterval == null || !scoreByInterval.Any())
        {
            return viewItems;
        }
        List<ViewItem> intervalSocreBoardViewItems = BuildIntervalScoreBoardViewItems(gameDetailInfo, scoreByInterval);
        viewItems.AddRange(intervalSocreBoardViewItems);
        return viewItems;
    }

    /// <summary>
    /// Makes one header row and then one row per team entry. For example, two entries with four
    /// scores each give three rows, each 120 wide.
    /// </summary>
    protected virtual List<ViewItem> BuildIntervalScoreBoardViewItems(GameDetailInfo gameDetailInfo, IList<ScoreByTimeInterval> scoreByInterval)
    {
        List<ViewItem> viewItems = [];
        foreach (ScoreByTimeInterval interval in scoreByInterval)
        {
            // Each score column is 30 wide, so four intervals give a width of 4 × 30 = 120. The
            // header takes its width from the first entry.
            int collectionViewWidth = (interval?.Scores?.Count ?? 0) * 30;
            // Handle interval header
            if (viewItems.Count == 0)
            {
                // The header is built only before the first entry. Its column labels are that
                // entry's interval names, and its title is the time interval name with the first
                // letter capitalized.
                var headerTitle = gameDetailInfo?.Properties?.TimeIntervalName ?? string.Empty;
                var headerScoreList = interval?.Scores?.Select(score => score.IntervalName).ToList() ?? [];
                IntervalScoreBoardViewItem intervalHeaderViewItem = new()
                {
                    IntervalScoreList = headerScoreList,
                    IsIntervalHeader = true,
                    TeamName = headerTitle.CapitalizeFirstLetter() ?? string.Empty,
                    CollectionViewWidth = collectionViewWidth
                };
                viewItems.Add(intervalHeaderViewItem);
            }
            // Handle team scores
            var isHomeTeam = gameDetailInfo?.Team1?.Id == interval?.TeamId.ToString();
            // The team is Team1 when Team1.Id equals the entry's TeamId as a string. Any other
            // TeamId, including one with no match, picks Team2.
            var intervalTeam = isHomeTeam ? gameDetailInfo?.Team1 : gameDetailInfo?.Team2;
            var scoreList = interval?.Scores?.Select(score => score.ScoreValue).ToList() ?? [];
            IntervalScoreBoardViewItem intervalScoreBoardViewItem = new()
            {
                IntervalScoreList = scoreList,
                CollectionViewWidth = collectionViewWidth,
                TeamName = intervalTeam?.Name ?? string.Empty
            };
            viewItems.Add(intervalScoreBoardViewItem);
        }

        return viewItems;
    }

    protected virtual IEnumerable<ViewItem> BuildGameIntervalPlayViewItems(GameInterval interval)
    {
        var intervalPlays = interval?.IntervalPlays;
        if (isScoringSummary)
        {
            // In a scoring summary, only scoring plays are kept.
            intervalPlays = intervalPlays?.Where(x => x.IsScoringPlay).ToList();
        }

        // A null or empty play list drops the whole interval, including its header.
        if (!intervalPlays?.Any() ?? true)
        {
            return [];
        }

        HeaderCellModel header = new HeaderCellModel
        {
            PrimaryText = interval?.IntervalName ?? string.Empty,
        };
        var playViewItems = intervalPlays?.Select(GetPlayViewItem);
        // Each interval becomes its name header followed by one PlayViewItem per play.
        return [header, .. playViewItems ?? []];
    }

    protected virtual PlayViewItem GetPlayViewItem(IntervalPlay play)
    {
        // A null play gives a null entry instead of a row.
        if (play == null)
        {
            return null;
        }
       
        var leftText = play?.ElapsedTime ?? string.Empty;
        var rightText = GetFormattedPlayString(play);

        return new PlayViewItem
        {
            Time = leftText,
            Play = rightText,
        };
    }

    protected virtual string GetFormattedPlayString(IntervalPlay play)
    {
        var teamName = string.Empty;
        var scoreString = string.Empty;
        var playString = play?.PlayString ?? string.Empty;
        // The team is matched by OriginatorId. If both teams match, the second check runs last, so
        // Team2's name wins.
        if (play?.TeamId.ToString() == team1?.OriginatorId)
        {
            teamName = team1?.Name ?? string.Empty;
        }
        if (play?.TeamId.ToString() == team2?.OriginatorId)
        {
            teamName = team2?.Name ?? string.Empty;
        }
        // A score is shown only for a scoring play where both scores are present, and it is
        // written away team first, as " 2 - 1".
        if (play.IsScoringPlay)
        {
            if (play?.AwayTeamScore != null && play?.HomeTeamScore != null)
            {
                scoreString = $" {play?.AwayTeamScore} - {play?.HomeTeamScore}";
            }
        }
        // Trim only removes spaces at the ends. With no team match and no score, " Timeout "
        // becomes "Timeout". Spaces in the middle stay, so "Hawks goal  2 - 1" keeps its double
        // space.
        return $"{teamName} {playString} {scoreString}".Trim();
    }
}
