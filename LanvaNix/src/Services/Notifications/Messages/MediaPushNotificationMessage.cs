/*
 * Abstract base for the fields shared by photo and video pushes, which the converter chooses for
 * photos_create and videos_create. The gallery, comment element and creator ids and the approval
 * flag each go through a custom converter. resource_id is also exposed as MediaResourceId.
 */
using System.Text.Json.Serialization;
using LanvaNix.Library.JsonConverters;

namespace LanvaNix.Services.Notifications.Messages
{
    public abstract class MediaPushNotificationMessage : TeamPushNotificationMessage
    {
        [JsonPropertyName("gallery_id")]
        [JsonConverter(typeof(ValueToStringConverter))]
        public string GalleryId { get; set; }

        [JsonPropertyName("url")]
        public string Url { get; set; }

        [JsonPropertyName("comment_element_id")]
        [JsonConverter(typeof(ValueToStringConverter))]
        public string CommentElementId { get; set; }

        [JsonPropertyName("gallery_name")]
        public string GalleryName { get; set; }

        [JsonIgnore]
        public string MediaResourceId => ResourceId;

        [JsonPropertyName("creator_id")]
        [JsonConverter(typeof(ValueToStringConverter))]
        public string CreatorId { get; set; }

        [JsonPropertyName("is_approved")]
        [JsonConverter(typeof(ValueToBoolConverter))]
        public bool IsApproved { get; set; }
    }
}
