using LanvaNix._Common.Components;

namespace LanvaNix.Features;

/// <summary>
/// Distinct type over the event card so the page can choose its own cell.
/// </summary>
public class GameSummaryScoreViewItem : EventCardViewItem
{
}
