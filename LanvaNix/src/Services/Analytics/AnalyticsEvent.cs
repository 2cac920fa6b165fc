/*
 * Defines analytics events as a name plus a parameter dictionary, which each subclass fills in its
 * constructor. ToString turns any event into one readable line.
 */
using System.Collections.Generic;
using System.Text;

namespace LanvaNix.Services.Analytics;

public abstract class AnalyticsEvent
{
    protected AnalyticsEvent()
    {

    }

    public string EventName { get; protected set; }
    public Dictionary<string, object> Parameters { get; protected set; } = new();

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append($"EventName: {EventName}, Parameters: {{ ");
        
        foreach (var parameter in Parameters)
        {
            sb.Append($"[{parameter.Key}: {parameter.Value}], ");
        }

        if (Parameters.Count > 0)
        {
            // Drops the ", " after the last parameter, so one parameter gives "{ [action_name:
            // Save] }". With none, nothing was appended and the result ends in "{  }".
            sb.Length -= 2;
        }

        sb.Append(" }");

        return sb.ToString();
    }
}

public class ButtonClickEvent : AnalyticsEvent
{
    public ButtonClickEvent(string buttonName) 
    {
        EventName = "action";
        Parameters.Add("action_name", buttonName);
    }
}

public class CustomEvent : AnalyticsEvent
{
    public CustomEvent(string eventName, Dictionary<string, object> customParameters)
    {
        EventName = eventName;
        // Replaces the default dictionary with the caller's own instance, not a copy, so later
        // changes to that dictionary show up in this event.
        Parameters = customParameters;
    }
}

public class ScreenViewEvent : AnalyticsEvent
{
    public ScreenViewEvent(string screenName)
    {
        EventName = "screen_view";
        Parameters.Add("screen_name", screenName);
    }
}
