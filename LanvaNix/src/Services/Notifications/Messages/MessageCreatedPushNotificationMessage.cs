/*
 * Message class for messages_create pushes; it adds the message id, the channel name and the
 * message_json payload, which is kept as a string in ChatMessage.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Notifications.Messages
{
    public class MessageCreatedPushNotificationMessage : ChatPushNotificationMessage
    {
        [JsonPropertyName("message_id")]
        public string MessageId { get; set; }

        [JsonPropertyName("channel_name")]
        public string ChannelName { get; set; }

        [JsonPropertyName("message_json")]
        public string ChatMessage { get; set; }
    }
}
