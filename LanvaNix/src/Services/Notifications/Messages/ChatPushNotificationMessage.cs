/*
 * Base for chat push messages, adding the channel ID read from "channel_id".
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Notifications.Messages;

public abstract class ChatPushNotificationMessage : TeamPushNotificationMessage
{
    [JsonPropertyName("channel_id")]
    public string ChannelId { get; set; }
}
