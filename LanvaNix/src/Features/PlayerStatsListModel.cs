/*
 * Holds the view models for the player stats module: a module cell with name and stat collections,
 * and a section that gets its title and jersey column from its PlayerStat list.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public partial class PlayerStatsModuleCellModel : ViewItem
{
    public string StatModuleTitle { get; set; }
    public int HeightRequest { get; set; }

    /// <summary>
    /// The CommunityToolkit generator turns this field into a PlayersNamesItems property that
    /// raises change notifications, which is why the class is partial.
    /// </summary>
    [ObservableProperty]
	ObservableCollection<PlayerStatsHeaderModel> playersNamesItems;
    [ObservableProperty]
	ObservableCollection<PlayerStatsListModel> playersStatsItems;
}

public class StatSection : ViewItem
{
    /// <summary>
    /// Comes from the first stat only, and is empty when the list is null or empty or that stat has
    /// no title.
    /// </summary>
    public string StatSectionTitle => PlayerStatsList?.FirstOrDefault()?.StatsDataTitle ?? string.Empty;

    public List<PlayerStat> PlayerStatsList { get; set; }

    public int GridViewHeight { get; set; }

    /// <summary>
    /// Counts a jersey as present only if it is not blank or whitespace; a null list yields false.
    /// </summary>
    public bool HasJerseyNumbers => PlayerStatsList?.Any(x => !string.IsNullOrWhiteSpace(x.JerseyNumber)) ?? false;

    /// <summary>
    /// With no jerseys the caption is one space, not an empty string, for example "#" over numbered
    /// rows and " " otherwise.
    /// </summary>
    public string JerseyCaption => !HasJerseyNumbers ? " " : "#";
}

public partial class PlayerStatsListModel : ViewItem
{
	[ObservableProperty]
	ObservableCollection<PlayerStatsHeaderModel> statsList;
}

public class PlayerStat : ViewItem
{
    public string JerseyNumber { get; set; }
    public string PlayerName { get; set; }
    public Dictionary<string, string> StatsData { get; set; }
    public string StatsDataTitle { get; set; }
}
