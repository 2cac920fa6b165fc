/*
 * Maps Google Places JSON onto plain classes. A details response wraps a GooglePlaceDetails result
 * with its status string, while GooglePlacePrediction and StructuredFormatting describe
 * autocomplete entries. The remaining classes are nested pieces such as address components, plus
 * codes, opening hours and geometry.
 */
using LanvaNix.Services.Model;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

#region Place Details classes

public class GooglePlaceDetailsResponse
{
    [JsonPropertyName("html_attributions")]
    public List<object> HtmlAttributions { get; set; }

    [JsonPropertyName("result")]
    public GooglePlaceDetails Result { get; set; }

    /// <summary>
    /// The status string is kept as received and nothing in these classes checks it, so callers
    /// must inspect it before relying on Result.
    /// </summary>
    [JsonPropertyName("status")]
    public string Status { get; set; }
}

public class GoogleAddressComponent
{
    [JsonPropertyName("long_name")]
    public string LongName { get; set; }

    [JsonPropertyName("short_name")]
    public string ShortName { get; set; }

    [JsonPropertyName("types")]
    public List<string> Types { get; set; }
}

public class PlusCode
{
    [JsonPropertyName("compound_code")]
    public string CompoundCode { get; set; }

    [JsonPropertyName("global_code")]
    public string GlobalCode { get; set; }
}

public class OpeningHours
{
    [JsonPropertyName("open_now")]
    public bool OpenNow { get; set; }

    [JsonPropertyName("periods")]
    public List<Period> Periods { get; set; }

    [JsonPropertyName("weekday_text")]
    public List<string> WeekdayText { get; set; }
}

public class Period
{
    /// <summary>
    /// The JsonPropertyName values set the wire keys, so the lowercase C# names close and open have
    /// no effect on reading or writing.
    /// </summary>
    [JsonPropertyName("close")]
    public PeriodItem close { get; set; }

    [JsonPropertyName("open")]
    public PeriodItem open { get; set; }
}

public class GoogleGeometry
{
    [JsonPropertyName("location")]
    public GooglePlaceLocation Location { get; set; }

    /// <summary>
    /// Typed as object, so System.Text.Json stores the viewport as a raw JsonElement rather than a
    /// typed shape.
    /// </summary>
    [JsonPropertyName("viewport")]
    public object Viewport { get; set; }
}

#endregion Place Details classes

public class GooglePlacePrediction
{
    [JsonPropertyName("description")]
    public string Description { get; set; }

    [JsonPropertyName("matched_substrings")]
    public List<MatchedSubstring> MatchedSubstrings { get; set; }

    [JsonPropertyName("place_id")]
    public string PlaceId { get; set; }

    [JsonPropertyName("reference")]
    public string Reference { get; set; }

    [JsonPropertyName("structured_formatting")]
    public StructuredFormatting StructuredFormatting { get; set; }

    [JsonPropertyName("terms")]
    public List<Term> Terms { get; set; }

    [JsonPropertyName("types")]
    public List<string> Types { get; set; }

    /// <summary>
    /// JsonIgnore keeps this list out of both reading and writing, so it stays null after
    /// deserialization until code sets it.
    /// </summary>
    [JsonIgnore]
    public List<string> LocationDetails { get; set; }
}

public class StructuredFormatting 
{
    [JsonPropertyName("main_text")]
    public string MainText { get; set; }

    [JsonPropertyName("main_text_matched_substrings")]
    public List<MainTextMatchedSubstring> MainTextMatchedSubstrings { get; set; }

    [JsonPropertyName("secondary_text")]
    public string SecondaryText { get; set; }
}
