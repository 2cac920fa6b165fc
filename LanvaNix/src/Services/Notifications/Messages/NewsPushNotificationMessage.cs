/*
 * Message class for news_create pushes, with resource_id also exposed as NewsId.
 */
using System.Text.Json.Serialization;
using LanvaNix.Library.JsonConverters;

namespace LanvaNix.Services.Notifications.Messages
{
    public class NewsPushNotificationMessage : TeamPushNotificationMessage
    {
        [JsonIgnore]
        public string NewsId => ResourceId;
    }
}
