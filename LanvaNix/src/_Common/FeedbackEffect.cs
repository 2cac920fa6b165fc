/*
 * Empty RoutingEffect subclass that adds no properties or behavior of its own.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix._Common;

public class FeedbackEffect : RoutingEffect
{
    public FeedbackEffect()
    {
            
    }
}
