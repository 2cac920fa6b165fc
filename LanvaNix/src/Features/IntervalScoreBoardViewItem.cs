/*
 * A scoreboard row of a team's per-interval scores as strings, or the header row.
 */
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class IntervalScoreBoardViewItem : ViewItem
{
    public string TeamName { get; set; }
    public bool IsIntervalHeader { get; set; }
    public List<string> IntervalScoreList { get; set; }
    public int CollectionViewWidth { get; set; }
}
