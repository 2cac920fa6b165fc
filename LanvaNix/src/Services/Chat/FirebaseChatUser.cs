/*
 * JSON model of a chat user: name, thumbnail url, sign-in time and two maps. Id is left out of the
 * JSON and is marked by the snapshot-id attribute.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using LanvaNix.Library.JsonConverters;

namespace LanvaNix.Services.Chat;

public class FirebaseChatUser
{
    [JsonIgnore]
    [Firebase.FirebaseDataSnapshotID]
    public string Id { get; set; }

    [JsonPropertyName("firstName")]
    public string FirstName { get; set; }

    [JsonPropertyName("lastName")]
    public string LastName { get; set; }

    [JsonPropertyName("profileThumbnailUrl")]
    public string ProfileThumbnailUrl { get; set; }

    /// <summary>
    /// The keys are ints, so System.Text.Json must parse each JSON property name in this object as
    /// an integer.
    /// </summary>
    [JsonPropertyName("rosterPersonaIds")]
    public Dictionary<int, bool> RosterPersonaIds { get; set; }

    [JsonPropertyName("lastSignInTimestamp")]
    [JsonConverter(typeof(UnixTimestampConverter))]
    public DateTime LastSignInTimestamp { get; set; }

    /// <summary>
    /// The JSON name active_channels maps to Channels, and its values are untyped objects.
    /// </summary>
    [JsonPropertyName("active_channels")]
    public Dictionary<string, object> Channels { get; set; }
}
