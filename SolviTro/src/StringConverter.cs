/*
 * Encodes strings of 0s and 1s as text. convertToSixBitAndPerformBase64Encode checks the input;
 * convertToSixBitBinary strips spaces, pads with trailing zeros and splits the bits into
 * space-separated six-bit groups; convertSixBitBinaryToBase64 maps each group to one character of
 * the URL-safe Base64 alphabet. Any step whose check fails returns null.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace SolviTro
{
    public class StringConverter
    {
        /// <summary>
        /// Holds 64 characters indexed 0 to 63, the last two being - and _ as in base64url. No =
        /// padding is added.
        /// </summary>
        private static string base64Mapping = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_";
        private const string bitOff = "0";
        private const string bitOn = "1";

        public static bool isValid(string str, string pattern)
        {
            var match = Regex.Match(str, pattern, RegexOptions.IgnoreCase);
            return match.Success;
        }

        /// <summary>
        /// Returns null when the number needs more than size digits. For example, 5 with size 6
        /// gives 000101, while 70 gives the 7-digit 1000110 and so null. A negative number gives 32
        /// two's complement digits.
        /// </summary>
        public static string convertToBinary(int number, int size)
        {
            string binaryString = System.Convert.ToString(number, 2);

            if (binaryString.Length > size)
            {
                return null;
            }
            return binaryString.PadLeft(size, '0');
        }

        public static bool isInBinaryFormat(string str)
        {
            string pattern = @"([0-1]+( [0-1]+)*)";
            return isValid(str, pattern);
        }

        public static bool isInSixBitBinaryFormat(string str)
        {
            string pattern = @"([0-1]{6}( [0-1]{6})*)";
            return isValid(str, pattern);
        }

        public static string convertToSixBitAndPerformBase64Encode(string str)
        {
            if (!isInBinaryFormat(str))
            {
                return null;
            }
            string binarySixBit = convertToSixBitBinary(str);
            if (string.IsNullOrEmpty(binarySixBit))
            {
                return null;
            }

            string converted = convertSixBitBinaryToBase64(binarySixBit);
            return converted;
        }

        public static string convertToSixBitBinary(string str)
        {
            if (!isInBinaryFormat(str))
            {
                return null;
            }
            var doubleSpaceRemoved = str.Replace(" ", "");
            // For example, 1010101 has 7 bits, so modulus is 1 and delta is 5, and five zeros are
            // appended to make 101010100000. A length already divisible by 6 gets no padding
            // because modulus is 0.
            int modulus = doubleSpaceRemoved.Length % 6;
            int delta = 6 - modulus;
            string endPadding = "";
            while (modulus > 0 && delta > 0)
            {
                endPadding += "0";
                delta--;
            }
            doubleSpaceRemoved += endPadding;
            doubleSpaceRemoved = doubleSpaceRemoved.Select((c, i) => new { Character = c, Index = i })
                .Aggregate("", (current, next) =>
                {
                    // A space follows every sixth character; TrimEnd then removes the one after
                    // the last group, giving 101010 100000.
                    var isSixBit = (next.Index + 1) % 6 == 0;
                    var formatted = current + ((isSixBit) ?
                        $"{next.Character.ToString()} " : next.Character.ToString());
                    return formatted;
                });
            if (!(doubleSpaceRemoved.Length > 0))
            {
                return null;
            }

            return doubleSpaceRemoved.TrimEnd();
        }

        public static string convertSixBitBinaryToBase64(string str)
        {
            if (!isInSixBitBinaryFormat(str))
            {
                return null;
            }

            var splitString = str.Split(' ');
            string final = "";
            foreach (string sixBit in splitString)
            {
                var decimalValue = System.Convert.ToInt32(sixBit, 2);
                // 101010 is 42 and maps to q, and 100000 is 32 and maps to g, so 1010101 ends up
                // as qg.
                if (base64Mapping.Length > decimalValue)
                {
                    final += base64Mapping[decimalValue].ToString();
                }
            }
            return final;
        }
    }
}
