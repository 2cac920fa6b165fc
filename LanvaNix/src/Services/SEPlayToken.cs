/*
 * Holds a token read from the JSON property named token.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services;

public class SEPlayToken
{
    [JsonPropertyName("token")]
    public string? Token { get; set; }
}
