/*
 * Holds the message text for when neither the network nor cached data is available.
 */
namespace SolviTro.Constants;

internal class ErrorConstants
{
    internal static string NO_INTERNET_AND_CACHE_ERROR => "Internet not reachable, and no cache available.";
}
