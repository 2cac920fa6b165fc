/*
 * Maps the JSON of team messages, photo and video galleries and their media, team menu items,
 * organization features, stats and standings onto C# types through System.Text.Json property
 * names. Types read from responses, such as messages, galleries and media, derive from
 * BaseApiContract. Separate plain types shape what is sent, such as a new message or a read and
 * folder update. Photo and video galleries and media each share a base class whose subclasses add
 * only the fields of their kind. No property has a default, so a field missing from the JSON
 * leaves a string, list or dictionary null rather than empty, and a bool false.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    #region Team messages

    public class TeamMessage : BaseApiContract
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("subject")]
        public string Subject { get; set; }

        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>The message text as the app reads it: the "message" field.</summary>
        [JsonIgnore]
        public string Body { get => Message; set => Message = value; }

        [JsonPropertyName("mode")]
        public string Mode { get; set; }

        /// <summary>
        /// Sender persona ids come as numbers, while FromUser holds the sender as one string;
        /// nothing in this type ties the two together.
        /// </summary>
        [JsonPropertyName("from_persona_ids")]
        public List<int> FromPersonaIds { get; set; }

        [JsonPropertyName("from_user")]
        public string FromUser { get; set; }

        [JsonPropertyName("mail_folder_name")]
        public string MailFolderName { get; set; }

        [JsonPropertyName("read")]
        public bool Read { get; set; }

        /// <summary>
        /// Null when the field is absent or JSON null; a string that System.Text.Json cannot parse
        /// as an ISO 8601 date makes the whole message fail to deserialize.
        /// </summary>
        [JsonPropertyName("sent_on")]
        public DateTime? SentOn { get; set; }

        /// <summary>
        /// Recipients read back carry string ids and a type, unlike PostTeamMessage.Recipients,
        /// which sends plain integer ids.
        /// </summary>
        [JsonPropertyName("recipients")]
        public List<MessageRecipient> Recipients { get; set; }
    }

    public class MessageRecipient
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// A new message nests its text in a Message object whose text field is "body", while a
    /// TeamMessage read back holds it in "message", reachable as Body too. Team and season ids go
    /// as strings, recipients as integer ids.
    /// </summary>
    public class PostTeamMessage
    {
        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        [JsonPropertyName("season_id")]
        public string SeasonId { get; set; }

        [JsonPropertyName("recipients")]
        public List<int> Recipients { get; set; }

        [JsonPropertyName("message")]
        public Message Message { get; set; }

        [JsonPropertyName("originator_type")]
        public string OriginatorType { get; set; }
    }

    public class Message
    {
        [JsonPropertyName("mode")]
        public string Mode { get; set; }

        [JsonPropertyName("subject")]
        public string Subject { get; set; }

        [JsonPropertyName("body")]
        public string Body { get; set; }
    }

    /// <summary>
    /// Read is nullable here, unlike TeamMessage.Read, so one request type can carry a folder
    /// change without stating a read value.
    /// </summary>
    public class UpdateTeamMessage
    {
        [JsonPropertyName("read")]
        public bool? Read { get; set; }

        [JsonPropertyName("mail_folder_name")]
        public string MailFolderName { get; set; }
    }

    #endregion

    #region Galleries

    /// <summary>
    /// A photo or video gallery. Galleries with the same connection id show as one.
    /// </summary>
    public class TeamGallery : BaseApiContract
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("primary")]
        public bool Primary { get; set; }

        /// <summary>
        /// AllowReadingFromString accepts a JSON number or a numeric string: both 42 and "42" read
        /// as 42, while a non-numeric string still fails deserialization.
        /// </summary>
        [JsonPropertyName("gallery_connection_id")]
        [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
        public int GalleryConnectionId { get; set; }
    }

    public class TeamPhotoGallery : TeamGallery
    {
        [JsonPropertyName("created_on")]
        public DateTime? CreatedOn { get; set; }

        [JsonPropertyName("updated_on")]
        public DateTime? UpdatedOn { get; set; }

        [JsonPropertyName("photo_count")]
        public int PhotoCount { get; set; }
    }

    public class TeamVideoGallery : TeamGallery
    {
        [JsonPropertyName("video_count")]
        public int VideoCount { get; set; }
    }

    /// <summary>
    /// A photo or video of a gallery.
    /// </summary>
    public class TeamGalleryMedia : BaseApiContract
    {
        /// <summary>
        /// Media ids are strings, while gallery ids are integers.
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonPropertyName("user_name")]
        public string UserName { get; set; }

        [JsonPropertyName("self_location")]
        public string SelfLocation { get; set; }
    }

    public class TeamGalleryPhoto : TeamGalleryMedia
    {
        /// <summary>
        /// Same number handling as the gallery connection id, so 7 and "7" both give gallery 7.
        /// </summary>
        [JsonPropertyName("photo_gallery_id")]
        [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
        public int PhotoGalleryId { get; set; }

        [JsonPropertyName("created_on")]
        public DateTime? CreatedOn { get; set; }

        [JsonPropertyName("thumbnails")]
        public Thumbnails Thumbnails { get; set; }
    }

    public class TeamGalleryVideo : TeamGalleryMedia
    {
        [JsonPropertyName("video_gallery_id")]
        [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
        public int VideoGalleryId { get; set; }

        /// <summary>The video's file and thumbnail addresses.</summary>
        [JsonPropertyName("links")]
        public List<string> Links { get; set; }
    }

    public class GalleryMedia
    {
        [JsonPropertyName("filename")]
        public string Filename { get; set; }

        [JsonPropertyName("s3_key")]
        public string S3Key { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }
    }

    /// <summary>
    /// Has the shape of an S3 presigned POST: an upload address, the key the object is stored
    /// under, and form field names with their values.
    /// </summary>
    public class AssetsPresignResponse
    {
        [JsonPropertyName("url")]
        public string Url { get; set; }

        [JsonPropertyName("s3_key")]
        public string S3Key { get; set; }

        [JsonPropertyName("fields")]
        public Dictionary<string, string> Fields { get; set; }
    }

    #endregion

    #region Team details, features

    public class TeamDetailsMenuItem
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("display_name")]
        public string DisplayName { get; set; }

        [JsonPropertyName("url")]
        public string Url { get; set; }
    }

    /// <summary>
    /// Enabled reads as false when the field is absent, since a bool defaults to false.
    /// </summary>
    public class OrgFeature
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; }
    }

    #endregion

    #region Stats

    /// <summary>
    /// StatType.Key of each listed stat type is the key under which a Stat's Values holds that
    /// stat.
    /// </summary>
    public class StatModules
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("short_name")]
        public string ShortName { get; set; }

        [JsonPropertyName("stat_types")]
        public List<StatType> StatTypes { get; set; }
    }

    public class StatType
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("short_name")]
        public string ShortName { get; set; }

        [JsonPropertyName("formatter")]
        public string Formatter { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }
    }

    /// <summary>
    /// A player's values of one stat module: stat type key to value.
    /// </summary>
    public class Stat
    {
        [JsonPropertyName("player_id")]
        public int PlayerId { get; set; }

        [JsonPropertyName("stat_module_id")]
        public string StatModuleId { get; set; }

        /// <summary>
        /// Values are declared as object, so System.Text.Json reads each one as a JsonElement:
        /// {"pts": 12} gives Values["pts"] as a JsonElement of kind Number, not an int, and a
        /// reader must convert it.
        /// </summary>
        [JsonPropertyName("values")]
        public Dictionary<string, object> Values { get; set; }
    }

    /// <summary>
    /// A team's and its opponents' totals, one entry per stat module (stat type key to value).
    /// </summary>
    public class TeamStats
    {
        [JsonPropertyName("current_team_stats")]
        public List<Stat> CurrentTeamStats { get; set; }

        [JsonPropertyName("opponent_stats")]
        public List<Stat> OpponentStats { get; set; }
    }

    public class ProgramSeasonPlayerStat
    {
        [JsonPropertyName("player_id")]
        public string PlayerId { get; set; }

        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        [JsonPropertyName("jersey_number")]
        public string JerseyNumber { get; set; }

        /// <summary>
        /// Two levels of string keys; each innermost value is a JsonElement, as in Stat.Values.
        /// </summary>
        [JsonPropertyName("values")]
        public Dictionary<string, Dictionary<string, object>> Values { get; set; }
    }

    /// <summary>
    /// Columns holds plain strings while StandingsElements adds a name and abbreviation per key;
    /// nothing in this type checks that the two lists agree.
    /// </summary>
    public class StandingModule
    {
        [JsonPropertyName("sport_id")]
        public string SportId { get; set; }

        [JsonPropertyName("columns")]
        public List<string> Columns { get; set; }

        [JsonPropertyName("standings_elements")]
        public List<StandingsElement> StandingsElements { get; set; }
    }

    #endregion
}
