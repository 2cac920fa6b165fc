/*
 * Base for event-linked pushes, which exposes resource_id as EventId, plus the concrete class
 * chosen for event_create and event_update.
 */
using System;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Notifications.Messages
{
    public abstract class EventRelatedPushNotificationMessage : TeamPushNotificationMessage
    {
        [JsonIgnore]
        public string EventId => ResourceId;

        /// <summary>
        /// Because of JsonIgnore, the serializer skips this property, so it keeps its default
        /// unless code sets it.
        /// </summary>
        [JsonIgnore]
        [JsonPropertyName("start_date_time")]
        public DateTime StartDateTime  { get; set; }
    }

    public class EventPushNotificationMessage : EventRelatedPushNotificationMessage
    {
    }
}
