/*
 * JSON model of a channel's unread state: a flag, a count, and the last read message with its
 * time. The time goes through UnixTimestampConverter. Id is left out of the JSON and is marked by
 * the snapshot-id attribute.
 */
using System;
using System.Text.Json.Serialization;
using LanvaNix.Library.JsonConverters;

namespace LanvaNix.Services.Chat;

public class FirebaseChannelUnread
{
    [JsonIgnore]
    [Firebase.FirebaseDataSnapshotID]
    public string Id { get; set; }

    [JsonPropertyName("hasUnread")]
    public bool HasUnread { get; set; }

    [JsonPropertyName("lastReadMessageId")]
    public string LastReadMessageId { get; set; }

    [JsonPropertyName("lastReadMessageTimestamp")]
    [JsonConverter(typeof(UnixTimestampConverter))]
    public DateTime LastReadMessageTimestamp { get; set; }

    [JsonPropertyName("tsTeamId")]
    public string TsTeamId { get; set; }

    [JsonPropertyName("unreadCount")]
    public int UnreadCount { get; set; }
}
