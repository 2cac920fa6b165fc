/*
 * Response metadata read from JSON. It holds a trace id, the current user and pagination, each
 * under its snake_case property name.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Model
{
  [DataContract]
  public class Metadata
  {
    [JsonPropertyName("trace_id")]
    public string TraceId { get; set; }

    [JsonPropertyName("current_user")]
    public CurrentUser CurrentUser { get; set; }

    [JsonPropertyName("pagination")]
    public Pagination Pagination { get; set; }
  }
}
