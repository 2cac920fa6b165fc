/*
 * Small string helpers for display: capitalizing, initials, pluralizing, joining lists, reordering
 * dates, stripping non-digits and reading enum descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace LanvaNix.ExtensionMethods
{
    public static class StringExtensions
    {
        public static string CapitalizeFirstLetter(this string str)
        {
            if (!string.IsNullOrWhiteSpace(str))
                return str.Length > 1 ? string.Concat(str[0].ToString().ToUpper(), str.AsSpan(1)) : str.ToUpper();

            return str;
        }

        public static string GetInitials(this string name)
        {
            // Punctuation is removed before splitting, and \w keeps letters, digits and
            // underscores, so "O'Neil" becomes "ONeil".
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            // Remove non-word characters (e.g., punctuation)
            name = Regex.Replace(name, @"[^\w\s]", "");

            // Split the name into words by spaces
            var words = name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Extract the first 1-2 letters of the first and last names
            if (words.Length == 0)
            {
                // A name made only of punctuation, such as "!!!", is empty after the cleanup and
                // ends up here.
                return null; // Name is empty or contains only spaces
            }
            else if (words.Length == 1)
            {
                // A single word gives up to two letters: "alice" gives "AL" and "q" gives "Q".
                return words[0].Substring(0, Math.Min(2, words[0].Length)).ToUpper(); // First name only
            }
            else
            {
                var initials = new System.Text.StringBuilder();
                // Only the first two words count, and only spaces split words, so "ann bea cole"
                // gives "AB".
                initials.Append(words[0][0]); // First letter of the first name

                initials.Append(words[1][0]); // First letter of the last name

                return initials.ToString().ToUpper();
            }
        }

        public static string SequentialCommas(this List<string> strings)
        {
            if (strings.Count > 0)
            {
                return string.Join(", ", strings);
            }
            return string.Empty;
        }

        public static string GetWordInitials(this string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            // \b(\w) takes the first character of each run of word characters, so "hello
            // world-wide" gives "HWW".
            return string.Concat(Regex.Matches(input, @"\b(\w)")
                                     .Cast<Match>()
                                     .Select(m => m.Value.ToUpper()));
        }

        public static string RearrangeStringDate(this string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            // The first yyyy-MM-dd match anywhere in the text is used, and only the reordered date
            // is returned, so any time or other surrounding text is dropped.
            Match match = Regex.Match(input, @"(\d{4})-(\d{2})-(\d{2})");
            if (match.Success)
            {
                string month = match.Groups[2].Value;
                string day = match.Groups[3].Value;
                string year = match.Groups[1].Value;

                return $"{month}-{day}-{year}";
            }
            else
            {
                return input; // Return the input unchanged if it doesn't match the expected format
            }
        }

        public static string Pluralize(this string noun, int count)
        {
            if (noun == null)
                return string.Empty;

            // Any count other than one, zero included, takes the plural form.
            if (count == 1)
                return noun;

            // A trailing y becomes "ies" only after a consonant: "city" gives "cities" but "day"
            // gives "days".
            if (noun.EndsWith("y") && (noun.Length < 2 || "aeiou".IndexOf(noun[noun.Length - 2]) < 0))
                return noun.Substring(0, noun.Length - 1) + "ies";

            // "box" gives "boxes"; every other ending just adds "s".
            if (noun.EndsWith("s") || noun.EndsWith("x") || noun.EndsWith("z"))
                return noun + "es";

            return noun + "s";
        }

        public static string RemoveNonNumericCharacters(this string input)
        {
            // Define the regular expression pattern and replacement string
            string pattern = @"[^\d]";
            // \d in .NET also matches decimal digits from other scripts, so those are kept along
            // with 0 to 9.
            string replacement = "";

            // Create a Regex object
            Regex rgx = new Regex(pattern);

            // Replace non-numeric characters with the replacement string
            string result = rgx.Replace(input, replacement);

            return result;
        }

        public static string GetEnumDescriptionString(this Enum value)
        {
            // Finds the enum member's field by its name and reads its [Description] text; members
            // without one fall back to their name.
            var attribute = System.Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;

            if (attribute != null)
                return attribute.Description;

            return value.ToString();
        }
    }
}
