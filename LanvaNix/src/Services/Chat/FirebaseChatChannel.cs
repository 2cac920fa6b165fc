/*
 * JSON model of a chat channel with its team ids, channel and season names, last message time and
 * a map of users. Id is left out of the JSON and is marked by the snapshot-id attribute.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using LanvaNix.Library.JsonConverters;
using LanvaNix.Services.Chat;

namespace LanvaNix.Services.Chat;

public class FirebaseChatChannel
{
    [JsonIgnore]
    [Firebase.FirebaseDataSnapshotID]
    public string Id { get; set; }

    [JsonPropertyName("teamId")]
    [JsonConverter(typeof(ValueToStringConverter))]
    public string TeamId { get; set; }

    [JsonPropertyName("teamInstanceId")]
    [JsonConverter(typeof(ValueToStringConverter))]
    public string TeamInstanceId { get; set; }

    [JsonPropertyName("channelName")]
    public string ChannelName { get; set; }

    [JsonPropertyName("seasonName")]
    public string SeasonName { get; set; }

    [JsonPropertyName("lastMessageTimestamp")]
    [JsonConverter(typeof(UnixTimestampConverter))]
    public DateTime? LastMessageTimestamp { get; set; }

    [JsonPropertyName("users")]
    public Dictionary<string, FirebaseChatUser> Users { get; set; }
}
