// Stand-in for Firebase.RemoteConfig.RemoteConfigValue (Firebase iOS binding): a config value, held as text
// and read as text, number or bool.
using System.Globalization;
using Foundation;

namespace Firebase.RemoteConfig;

public class RemoteConfigValue : NSObject
{
    internal RemoteConfigValue(string? text) : base(NSObjectFlag.Empty) => StringValue = text ?? string.Empty;

    /// <summary>The value as text; empty when the key has no value.</summary>
    public string StringValue { get; }

    /// <summary>The value as a number; 0 when the text is no number.</summary>
    public NSNumber NumberValue =>
        long.TryParse(StringValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole) ? new NSNumber(whole)
        : double.TryParse(StringValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? new NSNumber(number)
        : new NSNumber(0);

    /// <summary>True for "true", "1", "yes", "y", "on" and "t" (in any case); false otherwise.</summary>
    public bool BoolValue => StringValue.Trim().ToLowerInvariant() is "true" or "1" or "yes" or "y" or "on" or "t";
}
