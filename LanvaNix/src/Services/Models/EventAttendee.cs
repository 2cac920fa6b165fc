/*
 * Holds one attendee record of an event, read from JSON by attribute names, and derives a numeric
 * persona id from a loosely typed field.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

public class EventAttendee : BaseApiContract
{
    [JsonPropertyName("id")]
    public string Id { get; set; }
    
    /// <summary>
    /// Typed object so the JSON value may be a number or a string; System.Text.Json then stores a
    /// JsonElement whose ToString gives the text used below.
    /// </summary>
    [JsonPropertyName("persona_id")]
    public object PersonaIdObject { get; set; }
    
    /// <summary>
    /// Parses that text as an int: 42 or "42" give 42, while null, "abc" or 4.5 give -1.
    /// </summary>
    [JsonIgnore]
    public int PersonaId => int.TryParse(PersonaIdObject?.ToString(), out var parsedResult) ? parsedResult : -1;
    
    /// <summary>
    /// 0 counts as valid; the -1 from a failed parse, and any negative id actually sent, do not.
    /// </summary>
    [JsonIgnore]
    public bool IsValidPersonaId => PersonaId >= 0;
    
    [JsonPropertyName("event_id")]
    public string EventId { get; set; }
    
    [JsonPropertyName("principal_id")]
    public string PrincipalId { get; set; }
    
    [JsonPropertyName("principal_type")]
    public string PrincipalType { get; set; }
    
    [JsonPropertyName("principal_system")]
    public string PrincipalSystem { get; set; }
    
    [JsonPropertyName("principal_triad")]
    public string PrincipalTriad { get; set; }
    
    [JsonPropertyName("response")]
    public string Response { get; set; }
    
    [JsonPropertyName("note")]
    public string Note { get; set; }
    
    [JsonPropertyName("originator_triad")]
    public string OriginatorTriad { get; set; }
    
    [JsonPropertyName("originator_updated_at")]
    public DateTime? OriginatorUpdatedAt { get; set; }
    
    [JsonPropertyName("user_id")]
    public string UserId { get; set; }
    
    [JsonPropertyName("name")]
    public string Name { get; set; }
    
    [JsonPropertyName("is_my_persona")]
    public bool IsMyPersona { get; set; }
    
    [JsonPropertyName("positions")]
    public List<string> Positions { get; set; }
    
    [JsonPropertyName("headshot")]
    public Headshot Headshot { get; set; }
}
