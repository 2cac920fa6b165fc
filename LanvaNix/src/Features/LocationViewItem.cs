/*
 * A base list item carrying a location's name and its MAUI geographic Location.
 */
using Microsoft.Maui.Devices.Sensors;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class LocationViewItem : ViewItem
{
    public string LocationName { get; set; }
	public Location Location { get; set; }
}
