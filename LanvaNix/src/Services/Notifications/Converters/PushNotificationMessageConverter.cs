/*
 * Turns push notification JSON into the matching PushNotificationMessage subclass. Read buffers
 * the whole value, takes a type key from msg_type or else from _sid, and lowercases it. It then
 * switches on that key to deserialize the buffered JSON again as the chosen concrete class. A key
 * that matches no case, or no key at all, yields UnknownPushNotificationMessage. Write serializes
 * by runtime type so that subclass fields are written too.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using LanvaNix.ExtensionMethods;
using LanvaNix.Library.JsonConverters;
using LanvaNix.Library.Logger;
using LanvaNix.Services.Notifications.Messages;

namespace LanvaNix.Services.Notifications.Converters
{
    public class PushNotificationMessageConverter : JsonConverter<PushNotificationMessage>
    {
        /// <summary>
        /// Written in lowercase to match the switch; keys are lowercased before comparison, so
        /// "QUANENO" in either property also matches.
        /// </summary>
        public const string QUANENOPushMsgTypeName = "quaneno";
        /// <summary>
        /// Internal key so that _sid "quaneno" and msg_type "quaneno" pick different classes.
        /// </summary>
        public const string QUANENOPushMsgTypeAlias = "quaneno_push";

        public override PushNotificationMessage Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // ParseValue consumes the whole JSON value from the reader, as a converter's Read
            // must, and the document is disposed on return.
            using var jsonDoc = JsonDocument.ParseValue(ref reader);
            var root = jsonDoc.RootElement;

            string pushMessageType = null;

            // QUANENO uses '_sid'
            if(root.TryGetProperty("msg_type", out var typeProperty))
            {
                // msg_type takes precedence; _sid is read only when msg_type is absent.
                pushMessageType = typeProperty.GetString().ToLower();
            }
            else if(root.TryGetProperty("_sid", out typeProperty))
            {
                pushMessageType = typeProperty.GetString().ToLower();
                if(pushMessageType.EqualsIgnoreCase(QUANENOPushMsgTypeName))
                {
                    // _sid "quaneno" is remapped so it lands on QUANENOPushNotificationMessage, while
                    // msg_type "quaneno" still lands on GalmeTroQUANENONotificationMessage.
                    pushMessageType = QUANENOPushMsgTypeAlias; // Force an alias for QUANENO Messages
                }
            }

            // Example: {"_sid":"QUANENO"} becomes quaneno_push and a
            // QUANENOPushNotificationMessage, {"msg_type":"quaneno"} gives
            // GalmeTroQUANENONotificationMessage, and {"msg_type":"Event_Update"} gives
            // EventPushNotificationMessage.
            switch (pushMessageType)
            {
                case QUANENOPushMsgTypeAlias:
                    // Each branch deserializes the buffered raw text again, with the same options,
                    // as the chosen concrete class.
                    return System.Text.Json.JsonSerializer.Deserialize<QUANENOPushNotificationMessage>(root.GetRawText(), options);
                case QUANENOPushMsgTypeName:
                    return System.Text.Json.JsonSerializer.Deserialize<GalmeTroQUANENONotificationMessage>(root.GetRawText(), options);
                case "event_attendee_remind":
                    return System.Text.Json.JsonSerializer.Deserialize<EventReminderPushNotificationMessage>(root.GetRawText(), options);
                // Several keys can share one class, such as the create and update variants.
                case "event_series_create":
                case "event_series_update":
                    return System.Text.Json.JsonSerializer.Deserialize<EventSeriesPushNotificationMessage>(root.GetRawText(), options);
                case "event_create":
                case "event_update":
                    return System.Text.Json.JsonSerializer.Deserialize<EventPushNotificationMessage>(root.GetRawText(), options);
                case "games_create":
                case "games_update":
                    return System.Text.Json.JsonSerializer.Deserialize<GamesPushNotificationMessage>(root.GetRawText(), options);
                case "photos_create":
                    return System.Text.Json.JsonSerializer.Deserialize<PhotoPushNotificationMessage>(root.GetRawText(), options);
                case "videos_create":
                    return System.Text.Json.JsonSerializer.Deserialize<VideoPushNotificationMessage>(root.GetRawText(), options);
                case "news_create":
                    return System.Text.Json.JsonSerializer.Deserialize<NewsPushNotificationMessage>(root.GetRawText(), options);
                case "users":
                    return System.Text.Json.JsonSerializer.Deserialize<UserPushNotificationMessage>(root.GetRawText(), options);
                case "channel_added":
                    return System.Text.Json.JsonSerializer.Deserialize<ChannelAddedPushNotificationMessage>(root.GetRawText(), options);
                case "messages_create":
                    return System.Text.Json.JsonSerializer.Deserialize<MessageCreatedPushNotificationMessage>(root.GetRawText(), options);
                case "user_favorite_team_create":
                case "user_favorite_team_delete":
                    return System.Text.Json.JsonSerializer.Deserialize<FavoritesPushNotificationMessage>(root.GetRawText(), options);
                // Reached for unknown keys and when neither msg_type nor _sid is present, since
                // the key then stays null. Unrecognized pushes still deserialize with the base
                // fields.
                default:
                    return System.Text.Json.JsonSerializer.Deserialize<UnknownPushNotificationMessage>(root.GetRawText(), options);
            }
        }

        public override void Write(Utf8JsonWriter writer, PushNotificationMessage value, JsonSerializerOptions options)
        {
            // Passing the runtime type makes the serializer use the subclass's contract, so its
            // own properties are written as well as the base ones.
            System.Text.Json.JsonSerializer.Serialize(writer, value, value.GetType(), options);
        }
    }
}
