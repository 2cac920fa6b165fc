/*
 * Holds a game's originator, two teams and score flag as read from JSON, and maps its lowercase
 * status text to EventStatus. GameInterval describes one numbered interval of a game with its name
 * and the plays recorded in it.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;
#region Game Event
    public class GameDetails
    {
        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }
        
        [JsonPropertyName("originator_type")]
        public string OriginatorType { get; set; }
        
        [JsonPropertyName("originator_system")]
        public string OriginatorSystem { get; set; }
        
        [JsonPropertyName("status")]
        public string Status { get; set; }
        
        [JsonPropertyName("team_1")]
        public Team Team1 { get; set; }
        
        [JsonPropertyName("team_2")]
        public Team Team2 { get; set; }
        
        /// <summary>
        /// Nullable, so a missing or null value stays distinct from an explicit false.
        /// </summary>
        [JsonPropertyName("score_allowed")]
        public bool? ScoreAllowed { get; set; }

        [JsonIgnore]
        public EventStatus EventStatusGame
        {
            get
            {
                // Exact, case-sensitive match: "delayed" folds into Postponed, and both
                // "completed" and "unofficial_final" give Final rather than Completed, unlike
                // Event.EventStatus; "Completed", null or any other text gives Unknown.
                return Status switch
                {
                    "cancelled" => EventStatus.Cancelled,
                    "postponed" => EventStatus.Postponed,
                    "delayed" => EventStatus.Postponed,
                    "in_progress" => EventStatus.InProgress,
                    "completed" => EventStatus.Final,
                    "unofficial_final" => EventStatus.Final,
                    "scheduled" => EventStatus.Scheduled,
                    _ => EventStatus.Unknown,
                };
            }
        }
    }

#endregion

#region Game Intervals
    public class GameInterval : BaseApiContract
    {
        [JsonPropertyName("interval_number")]
        public int IntervalNumber { get; set; }
        
        [JsonPropertyName("name")]
        public string IntervalName { get; set; }
        
        [JsonPropertyName("plays")]
        public IList<IntervalPlay> IntervalPlays { get; set; }
    }
    #endregion
