/*
 * Device record that is written to Firestore when a token is registered. It holds the platform,
 * app version and push token under fixed JSON names, an Id taken from the snapshot instead of the
 * JSON, and a server-set last-login time.
 */
using System;
using System.Text.Json.Serialization;
using LanvaNix.Library.JsonConverters;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Notifications;

public class PushDeviceMetadata
{
	[JsonIgnore]
	[FirebaseDataSnapshotID]
	public string Id { get; set; }

	[JsonPropertyName("platform")]
	public string Platform { get; set; }

	[JsonPropertyName("version")]
	public string Version { get; set; }

	[JsonPropertyName("token")]
	public string Token { get; set; }

	[FirebaseServerTimestamp(FirebaseDatabaseType.Firestore, true, true)]
	[JsonPropertyName("lastLogin")]
	[JsonConverter(typeof(UnixTimestampConverter))]
	public DateTime LastLogin { get; set; }
}
