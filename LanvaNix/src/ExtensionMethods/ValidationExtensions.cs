using System.Text.RegularExpressions;

namespace LanvaNix.ExtensionMethods;

public static class ValidationExtensions
{
    /// <summary>
    /// The top-level domain must be at least two letters; quoted local parts and non-ASCII
    /// addresses are rejected.
    /// </summary>
    public static bool IsValidEmailAddress(this string emailAddress)
    {
        // Check for null or empty/whitespace email address
        if (string.IsNullOrWhiteSpace(emailAddress))
            return false;

        // Regex pattern for basic email validation
        string validationPattern = @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$";

        // Check if email address matches the pattern
        return Regex.IsMatch(emailAddress, validationPattern);
    }

    /// <summary>
    /// Ten digits with an optional leading 1 or +1; the conditional group requires a closing
    /// parenthesis only when an opening one was given, e.g. "(555) 123-4567".
    /// </summary>
    public static bool IsPhoneNumber(this string phoneNumber)
    {
        // Check for null or empty/whitespace phone number
        if (string.IsNullOrWhiteSpace(phoneNumber))
            return false;

        // Regex pattern for phone number validation that accepts '-', '.', space and a leading '+1'
        string validationPattern = @"^(\+1|1)?[-.\s]?(\()?(\d{3})(?(2)\))[-.\s]?(\d{3})[-.\s]?(\d{4})$";

        // Check if phone number matches the pattern
        return Regex.IsMatch(phoneNumber, validationPattern);
    }
    /// <summary>
    /// Not an extension method, unlike its neighbours. The lookaheads are not anchored at the end,
    /// so characters outside the listed set are still allowed once the rules are met.
    /// </summary>
    public static bool IsPasswordValid(this string password)
    {
        // Check for null or empty/whitespace password
        if (string.IsNullOrWhiteSpace(password))
            return false;

        // Requires an upper case letter, a lower case letter, a digit or special character and at least 8 characters
        string validationPattern = @"^(?=.*[A-Z])(?=.*[a-z])(?=.*[\d!@#$%^&*()_+{}[\]:;<>,.?~`\-])(?=.{8,})";

        // Check if password matches the pattern
        return Regex.IsMatch(password, validationPattern);
    }

    /// <summary>
    /// Only the ending is checked, so "clip.mp4" passes whatever its content; "mpe?g" covers mpg
    /// and mpeg, "hevc?" covers hev and hevc.
    /// </summary>
    public static bool IsVideoFile(this string fileName)
    {
        // Check for null or empty/whitespace file name
        if (string.IsNullOrWhiteSpace(fileName))
            return false;

        // Regex pattern for common video file types
        string validationPattern = @"\.(mp4|mov|avi|wmv|flv|webm|mkv|3gp|ogv|mpe?g|ogg|hevc?)$";

        // Check if file extension matches the pattern
        return Regex.IsMatch(fileName, validationPattern, RegexOptions.IgnoreCase);
    }

    public static bool IsImageFile(this string fileName)
    {
        // Check for null or empty/whitespace file name
        if (string.IsNullOrWhiteSpace(fileName))
            return false;

        // Regex pattern for common image file types
        // This pattern matches common image formats like jpg, jpeg, png, gif, bmp, webp,tiff
        string validationPattern = @"\.(jpg|jpeg|png|bmp|gif|tif|tiff|webp)$";

        // Check if file extension matches the pattern
        return Regex.IsMatch(fileName, validationPattern, RegexOptions.IgnoreCase);
    }

    public static bool IsGifFile(this string fileName)
    {
        // Check for null or empty/whitespace file name
        if (string.IsNullOrWhiteSpace(fileName))
            return false;
        // Regex pattern for GIF file type
        string validationPattern = @"\.gif$";
        // Check if file extension matches the pattern
        return Regex.IsMatch(fileName, validationPattern, RegexOptions.IgnoreCase);
    }
}
