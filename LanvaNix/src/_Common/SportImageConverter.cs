/*
 * Maps a sport key string to the image file shown for it.
 */
using System.Globalization;
using LanvaNix.ExtensionMethods;

namespace LanvaNix._Common;

public class SportImageConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not null)
        {
            // Matching is exact and case-sensitive. american_football maps to football.png, and
            // unknown keys, non-string values and null all get default_sport.png.
            return value switch
            {
                "baseball" => "baseball.png",
                "basketball" => "basketball.png",
                "american_football" => "football.png",
                "ice_hockey" => "ice_hockey.png",
                "lacrosse" => "lacrosse.png",
                "rugby" => "rugby.png",
                "soccer" => "soccer.png",
                "tennis" => "tennis.png",
                "volleyball" => "volleyball.png",
                _ => "default_sport.png"
            };
        }

        return "default_sport.png";
    }
}
