/*
 * Extends the location item with a title, two address lines and free-text details.
 */
namespace LanvaNix.Features;

public class EventLocationViewItem : LocationViewItem
{
	public string Title { get; set; }
	public string Address1 { get; set; }
	public string Address2 { get; set; }
	public string LocationDetails { get; set; }
}
