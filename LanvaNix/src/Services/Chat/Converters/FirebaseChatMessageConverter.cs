/*
 * Reads a stored chat message into the subclass its "contentType" names, and writes any message
 * with the properties of its runtime type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Chat.Converters;

/// <summary>
/// Picks the stored message's class from its "contentType" (photo, gif, else text).
/// </summary>
public class FirebaseChatMessageConverter : JsonConverter<FirebaseChatMessage>
{
    public override FirebaseChatMessage Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        using var document = JsonDocument.ParseValue(ref reader);
        // A missing or non-string contentType counts as text. Matching is exact, so "Photo" also
        // reads as text.
        var contentType = document.RootElement.TryGetProperty("contentType", out var property) && property.ValueKind == JsonValueKind.String
            ? property.GetString()
            : null;
        Type messageType = contentType switch
        {
            "photo" => typeof(FirebasePhotoMessage),
            "gif" => typeof(FirebaseGifMessage),
            _ => typeof(FirebaseTextMessage)
        };
        // The default CanConvert of this converter matches only FirebaseChatMessage itself, so
        // deserializing as the subclass does not come back here.
        return (FirebaseChatMessage)document.RootElement.Deserialize(messageType, options);
    }

    public override void Write(Utf8JsonWriter writer, FirebaseChatMessage value, JsonSerializerOptions options)
    {
        // Passing the runtime type writes the subclass's own properties and keeps this converter
        // out of the call.
        JsonSerializer.Serialize(writer, value, value.GetType(), options);
    }
}
