namespace LanvaNix.Features;

/// <summary>The team details menu entries; the declaration order is the menu's display order.
/// The names match the menu names the API returns.</summary>
public enum MenuItemsEnum
{
    Schedule,
    Roster,
    Standings,
    Chat,
    Messages,
    News,
    Stats,
    Gallery
}
