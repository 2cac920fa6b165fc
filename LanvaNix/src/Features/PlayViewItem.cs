/*
 * A list row pairing a time string with the text of a play.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class PlayViewItem : ViewItem
{
	public string Time { get; set; }
	public string Play { get; set; }
}
