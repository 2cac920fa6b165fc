/*
 * Adds a settable event status to the generic info view item.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Models;

namespace LanvaNix.Features;

public class GenericGameStatusViewItem : GenericInfoViewItem
{
	public EventStatus GameStatus { get; set; }
}
