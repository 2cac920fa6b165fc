/*
 * Chat message models: an abstract base with the fields every message shares, and text, photo and
 * GIF subclasses. FirebaseChatMessageConverter is attached to the base type and handles its
 * serialization. Each subclass fixes ContentType in its constructor, and the protected setter
 * keeps other code from changing it. The base Timestamp carries a Firebase server-timestamp
 * attribute along with the Unix timestamp converter.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using LanvaNix.Library.JsonConverters;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Chat.Converters;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Chat;

[JsonConverter(typeof(FirebaseChatMessageConverter))]
public abstract class FirebaseChatMessage
{
    [JsonIgnore]
    [Firebase.FirebaseDataSnapshotID]
    public string Id { get; set; }

    [JsonPropertyName("contentType")]
    [JsonConverter(typeof(EnumMemberConverter<ContentType>))]
    public ContentType ContentType { get; protected set; }

    [JsonPropertyName("messageType")]
    [JsonConverter(typeof(EnumMemberConverter<MessageType>))]
    public MessageType MessageType { get; set; }

    [JsonPropertyName("text")]
    public string Text { get; set; }

    [FirebaseServerTimestamp(FirebaseDatabaseType.Database, true, false)]
    [JsonPropertyName("timestamp")]
    [JsonConverter(typeof(UnixTimestampConverter))]
    public DateTime Timestamp { get; set; }

    [JsonPropertyName("userId")]
    public string UserId { get; set; }

    [JsonPropertyName("hide")]
    public Dictionary<string, bool> Hide { get; set; }

    [JsonPropertyName("reactions")]
    public Dictionary<string, bool> Reactions { get; set; }
}

public class FirebaseTextMessage : FirebaseChatMessage
{
    public FirebaseTextMessage()
    {
        ContentType = ContentType.Text;
    }
}

public class FirebasePhotoMessage : FirebaseChatMessage
{
    [JsonPropertyName("contentUrl")]
    public string ContentUrl { get; set; }

    [JsonPropertyName("previewImage")]
    public string PreviewImage { get; set; }

    [JsonPropertyName("thumbnailUrl")]
    public string ThumbnailUrl { get; set; }

    [JsonPropertyName("showInGallery")]
    public bool ShowInGallery { get; set; }

    public FirebasePhotoMessage()
    {
        ContentType = ContentType.Photo;
        // Photos, and GIFs through inheritance, start with ShowInGallery true unless a caller or
        // the JSON changes it.
        ShowInGallery = true;
    }
}

public class FirebaseGifMessage : FirebasePhotoMessage
{
    public FirebaseGifMessage()
    {
        // The photo constructor runs first and sets Photo and ShowInGallery true, then this one
        // overwrites the type, so a new GIF ends with Gif and ShowInGallery still true.
        ContentType = ContentType.Gif;
    }
}
