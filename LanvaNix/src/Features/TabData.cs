/*
 * Describes one event-details tab: its type, label, visibility flag and items.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;
public class TabData
{
    public bool ShowTab { get; set; }
    public EventDetailTabType TabType { get; set; }
    public string TabName { get; set; }
    public IEnumerable<ViewItem> Items { get; set; }
}
