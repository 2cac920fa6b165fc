/*
 * Message class for event_series_create and event_series_update pushes, with resource_id also
 * exposed as EventSeriesId.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Notifications.Messages
{
    public class EventSeriesPushNotificationMessage : EventRelatedPushNotificationMessage
    {
        [JsonIgnore]
        public string EventSeriesId => ResourceId;
    }
}
