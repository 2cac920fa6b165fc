/*
 * Maps a bound event model to the details category its view should use, based on the event type
 * the model reports.
 */
using System.Globalization;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Ads;
using EventModel = LanvaNix.Services.Models.Event;

namespace LanvaNix._Common;

public class EventTypeConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if(value is EventModel eventModel)
        {
            switch (eventModel.GetEventType())
            {
                case Services.Models.EventType.Event:
                    return EventCategory.EventDetails;
                case Services.Models.EventType.Game:
                    return EventCategory.GameDetails;
                default:
                    break;
            }
        }

        // Values that are not event models, and event types other than Game, fall back to the
        // plain event details category.
        return EventCategory.EventDetails;
    }
}
