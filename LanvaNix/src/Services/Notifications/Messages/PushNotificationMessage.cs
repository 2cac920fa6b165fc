using System.Text.Json.Serialization;

using LanvaNix.Library.JsonConverters;
using LanvaNix.Services.Notifications.Converters;

namespace LanvaNix.Services.Notifications.Messages
{
    /// <summary>
    /// Every deserialization as this base type is routed by msg_type or _sid to a concrete
    /// subclass.
    /// </summary>
    [JsonConverter(typeof(PushNotificationMessageConverter))]
    public abstract class PushNotificationMessage
    {
        /// <summary>
        /// Lowercased value picks the subclass; for QUANENO pushes it may be missing.
        /// </summary>
        [JsonPropertyName("msg_type")]
        public string MessageType { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; } // Message Title
        
        [JsonPropertyName("body")]
        public string Body { get; set; } // Message Body
        
        [JsonPropertyName("topic")]
        public string Topic { get; set; }

        /// <summary>
        /// Accepts numeric or string ids and stores them as strings.
        /// </summary>
        [JsonPropertyName("resource_id")]
        [JsonConverter(typeof(ValueToStringConverter))]
        public string ResourceId { get; set; }
    }
}
