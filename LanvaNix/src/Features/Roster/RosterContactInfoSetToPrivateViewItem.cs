/*
 * An empty view item type that the roster selector maps to its own template.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Model;

namespace LanvaNix.Features.Roster
{
    public class RosterContactInfoSetToPrivateViewItem : ViewItem
    {
    }
}
