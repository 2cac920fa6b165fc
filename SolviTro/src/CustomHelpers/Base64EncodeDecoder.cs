/*
 * Converts text to and from Base64 through its UTF-8 bytes, so Base64Decode(Base64Encode(s)) gives
 * back s; for example "hi" encodes to "aGk=".
 */
using System;
using System.Text;

namespace SolviTro.CustomHelpers;

public class Base64EncodeDecoder
{
    public static string Base64Encode(string plainText)
    {
        var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
        return Convert.ToBase64String(plainTextBytes);
    }
    public static string Base64Decode(string base64EncodedData)
    {
        // Input that is not valid Base64 makes Convert.FromBase64String throw a FormatException.
        var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
        return Encoding.UTF8.GetString(base64EncodedBytes);
    }
}
