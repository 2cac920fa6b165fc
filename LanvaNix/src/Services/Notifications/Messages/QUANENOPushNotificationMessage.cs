using System.Text.Json.Serialization;

namespace LanvaNix.Services.Notifications.Messages
{
    /// <summary>
    /// Chosen when _sid equals "quaneno"; RawData is JsonIgnore and is never filled by
    /// deserialization.
    /// </summary>
    public class QUANENOPushNotificationMessage : PushNotificationMessage, IRawPushNotificationMessage
    {
        [JsonIgnore]
        public dynamic RawData { get; set; }
    }

    /// <summary>
    /// Chosen only when msg_type itself is "quaneno", not by _sid.
    /// </summary>
    public class GalmeTroQUANENONotificationMessage : PushNotificationMessage
    {
        [JsonPropertyName("_sync")]
        public bool IsSync { get; set; }
    }
}
