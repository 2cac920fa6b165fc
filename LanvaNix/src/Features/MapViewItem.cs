/*
 * Adds nothing to LocationViewItem; only its distinct type sets it apart.
 */
namespace LanvaNix.Features;

public class MapViewItem : LocationViewItem
{
}
