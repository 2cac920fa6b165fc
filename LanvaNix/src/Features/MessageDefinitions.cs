/*
 * Defines message types for the toolkit messenger. Each wraps the affected event, event series or
 * time zone in a ValueChangedMessage, so recipients subscribe by message type and read the payload
 * from Value. None of them adds logic beyond passing the value to the base constructor.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using System;

namespace LanvaNix.Features;

public class EventRsvpChangedMessage : ValueChangedMessage<Event>
{
    public EventRsvpChangedMessage(Event value) : base(value)
    {
    }
}

public class EventAddedMessage : ValueChangedMessage<Event>
{
    public EventAddedMessage(Event value) : base(value)
    {
    }
}

public class EventChangedMessage : ValueChangedMessage<Event>
{
    public EventChangedMessage(Event value) : base(value)
    {
    }
}

public class EventDeletedMessage : ValueChangedMessage<Event?>
{
    public EventDeletedMessage(Event value) : base(value)
    {
    }
}

/// <summary>
/// The series messages mirror the single-event ones but carry a SerieEvent.
/// </summary>
public class EventSerieAddedMessage : ValueChangedMessage<SerieEvent>
{
    public EventSerieAddedMessage(SerieEvent value) : base(value)
    {
    }
}

public class EventSerieUpdatedMessage : ValueChangedMessage<SerieEvent>
{
    public EventSerieUpdatedMessage(SerieEvent value) : base(value)
    {
    }
}

public class EventSerieDeletedMessage : ValueChangedMessage<SerieEvent>
{
    public EventSerieDeletedMessage(SerieEvent value) : base(value)
    {
    }
}

public class TimeZoneChangedMessage : ValueChangedMessage<TimeZoneInfo>
{
    public TimeZoneChangedMessage(TimeZoneInfo value) : base(value)
    {
    }
}
