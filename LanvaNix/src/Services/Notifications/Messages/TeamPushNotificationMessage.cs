using System.Text.Json.Serialization;

namespace LanvaNix.Services.Notifications.Messages
{
    public abstract class TeamPushNotificationMessage : PushNotificationMessage
    {
        /// <summary>
        /// Kept as a string with no converter, so a numeric team_id in JSON would not bind.
        /// </summary>
        [JsonPropertyName("team_id")]
        public string TeamId { get; set; } // Refers the team id that this message pertains to
    }
}
