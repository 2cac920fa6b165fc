/*
 * Defines the request and response contracts shared by the services. The guardian-add requests fix
 * their listener_type and initiator values in getter-only properties. A presign request and
 * signed-URL response cover file uploads. BaseApiContract supplies timestamps through a forgiving
 * date converter, and generic wrappers carry response metadata, errors and results.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    public class AddGuardianRequest
    {
        [JsonPropertyName("email")]
        public virtual string Email { get; set; }

        [JsonPropertyName("persona_id")]
        public virtual string PersonaId { get; set; }

        /// <summary>
        /// A getter-only property is still written by System.Text.Json, so every request sends
        /// "guardian". On deserialization this key is ignored.
        /// </summary>
        [JsonPropertyName("listener_type")]
        public virtual string ListenerType { get => "guardian"; }
    }

    public class AddGuardianToHouseHoldMemeber : AddGuardianRequest
    {
        /// <summary>
        /// The initiator is fixed per subclass. Here it is "mobile_ios_account", while the roster
        /// variant sends "mobile_ios_roster".
        /// </summary>
        [JsonPropertyName("initiator")]
        public virtual string Initiator { get => "mobile_ios_account"; }
    }

    public class AddGuardianToRosterMember : AddGuardianRequest
    {
        [JsonPropertyName("roster_persona_id")]
        public virtual string RosterPersonaId { get; set; }

        [JsonPropertyName("team_id")]
        public virtual string TeamId { get; set; }

        [JsonPropertyName("initiator")]
        public virtual string Initiator { get => "mobile_ios_roster"; }

    }
    public class AssetsPresignRequest
    {
        [JsonPropertyName("file_name")]
        public string FileName { get; set; }
    }


    public class AWSSignedUrl
    {
        [JsonPropertyName("signed_url")]
        public string SignedUrl { get; set; }
    }

    /// <summary>
    /// Base Model class
    /// </summary>
    public class BaseApiContract
    {
        [JsonPropertyName("created_at")]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public DateTime? CreatedAt { get; set; }

        [JsonPropertyName("updated_at")]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public DateTime? UpdatedAt { get; set; }
    }

    /// <summary>
    /// Converts nullable DateTime values using the invariant culture, so parsing does not depend on
    /// the device locale.
    /// </summary>
    public class CustomDateTimeConverter : JsonConverter<DateTime?>
    {
        public override DateTime? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A string that TryParse rejects, including a null string, becomes null instead of
            // throwing.
            var dateString = reader.GetString();
            if (DateTime.TryParse(dateString, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                return date;
            }
            return null;
        }

        public override void Write(Utf8JsonWriter writer, DateTime? value, JsonSerializerOptions options)
        {
            if (value.HasValue)
            {
                // Writes the invariant general pattern, MM/dd/yyyy HH:mm:ss. Read accepts this
                // format back, but fractional seconds are not kept.
                writer.WriteStringValue(value.Value.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteNullValue();
            }
        }
    }

    /// <summary>
    /// Basic class for API responses
    /// </summary>
    public class BaseResponse
    {
        [JsonPropertyName("metadata")]
        public LanvaNix.Services.Model.Metadata Metadata { get; set; }

        [JsonPropertyName("errors")]
        public ResponseError Error { get; set; }
    }

    /// <summary>
    /// Generic Response class.
    /// </summary>
    public class BaseResponse<T> : BaseResponse
    {
        /// <summary>
        /// When the "result" key is absent, this holds the default value of T.
        /// </summary>
        [JsonPropertyName("result")]
        public T Result { get; set; }
    }

    /// <summary>
    /// Basic ResultModel Generic
    /// </summary>
    public class BaseResultModel<T>
    {
        public T Data { get; set; }
        public bool Success { get; set; }
    }
}
