/*
 * An event card item with no members of its own; only its type differs.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features;

public class EventVideoViewItem : EventCardViewItem
{
}
