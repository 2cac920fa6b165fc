using System;
using System.Globalization;

namespace LanvaNix.ExtensionMethods
{
    public static class IntegerExtensions
    {
        public static string GetOrdinalNumber(this int number)
        {
            string[] suffixes = { "st", "nd", "rd" };
            // Both digits come from the remainder, so 112 gives tensDigit 1 and ones 2, hence
            // "112th", while 122 gives "122nd".
            int ones = number % 10;
            int tensDigit = (number % 100) / 10;
            string suffix = "th"; // default suffix

            // 11, 12, 13 always use "th", handle the "teens"
            if (tensDigit != 1)
            {
                if (ones >= 1 && ones <= 3)
                {
                    suffix = suffixes[ones - 1]; // 1 => "st", 2 => "nd", 3 => "rd"
                }
            }

            return number.ToString() + suffix;
        }

        /// <summary>
        /// Integer division truncates, e.g. 2 of 3 gives 66; a zero or negative denominator returns
        /// 0 instead of throwing.
        /// </summary>
        public static int GetPercentage(this int numerator, int denominator)
        {
            if (denominator <= 0)
            {
                // Invalid input, return a default value
                return 0;
            }

            // numerator * 100 overflows int for numerators above about 21 million.
            return (numerator * 100) / denominator;
        }

        public static double RoundToDecimals(this double value, int decimals = 2)
        {
            // AwayFromZero makes 2.345 round to 2.35 rather than banker's rounding to even.
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Parses with the invariant culture, since the stat values are JSON numbers that use '.'
        /// as the decimal point; null or unparsable text gives 0.
        /// </summary>
        public static double TryParseStringToDouble(this string value)
        {
            if (double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double parsedValue))
            {
                return parsedValue;
            }
            else
            {
                return 0.0; // Default value if parsing fails
            }
        }
    }
}
