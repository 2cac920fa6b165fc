/*
 * Holds one team's notification switches as stored in Firestore, with helpers that flip the
 * general switches together or the chat switch alone.
 */
using System;
using System.Text.Json.Serialization;

using LanvaNix.Library.JsonConverters;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Settings
{
    public class TeamNotificationSettings
    {
        [JsonIgnore]
        [FirebaseDataSnapshotID]
        public string Id { get; set; }
        
        [JsonPropertyName("member")]
        public bool? Member { get; set; }
        
        /// <summary>
        /// Stored under "geNotifications", and Reminders under "geReminders", so renaming either
        /// property keeps the stored field names.
        /// </summary>
        [JsonPropertyName("geNotifications")]
        public bool Notifications { get; set; }
        
        [JsonPropertyName("geReminders")]
        public bool Reminders { get; set; }
        
        [JsonPropertyName("media")]
        public bool Media { get; set; }
        
        [JsonPropertyName("chat")]
        public bool Chat { get; set; }
        
        [JsonIgnore]
        [JsonPropertyName("ralradexId")]
        public int? RalradexId { get; set; }
        
        [JsonPropertyName("teamInstance")]
        public string TeamInstance { get; set; }

        [FirebaseServerTimestamp(FirebaseDatabaseType.Firestore, true, true)]
        [JsonPropertyName("timestamp")]
        [JsonConverter(typeof(UnixTimestampConverter))]
        public DateTime Timestamp { get; set; }
    }

    public static class TeamNotificationSettingsExtensions
    {
        public static bool GetNotificationsDisabled(this TeamNotificationSettings notificationSettings)
        {
            // Counts as disabled only when all three general switches are off; Chat is not
            // checked, so a team with only chat on still returns true.
            return notificationSettings.Notifications == false && notificationSettings.Reminders == false && notificationSettings.Media == false;
        }

        public static void SetGeneralNotificationsEnabled(this TeamNotificationSettings notificationSettings, bool enabled)
        {
            // Sets the same three switches that GetNotificationsDisabled reads, so passing false
            // makes that method return true.
            notificationSettings.Notifications = enabled;
            notificationSettings.Reminders = enabled;
            notificationSettings.Media = enabled;
        }

        public static void SetChatNotificationsEnabled(this TeamNotificationSettings notificationSettings, bool enabled)
        {
            notificationSettings.Chat = enabled;
        }
    }
}
