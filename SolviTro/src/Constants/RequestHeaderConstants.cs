/*
 * Plain string constants for outgoing HTTP requests. They cover the names of the custom "OT-"
 * headers, three fetch-type values, and the standard content-type, cache-control and accept names
 * and values. Callers copy these strings as they are, so the exact spelling and case of each value
 * is what gets sent.
 */
namespace SolviTro.Constants;

internal class RequestHeaderConstants
{
    internal static string OT_CDN_LOCATION => "OT-CDN-Location";
    internal static string OT_APP_ID => "OT-App-Id";
    internal static string OT_SDK_VERSION => "OT-SDK-Version";
    internal static string OT_DEVICE_TYPE => "OT-Device-Type";
    internal static string OT_LANGUAGE => "OT-Language";
    internal static string OT_COUNTRY_CODE => "OT-Country-Code";
    internal static string OT_REGION_CODE => "OT-Region-Code";
    internal static string OT_FETCH_TYPE => "OT-Fetch-Type";
    internal static string OT_CONSENT_STRING => "OT-Consent-String";
    internal static string OT_IDENTIFIER => "OT-Identifier";
    internal static string OT_SYNC_PROFILE_AUTH => "OT-Sync-Profile-Auth";
    internal static string OT_FORCE_FETCH => "OT-Force-Fetch";
    /// <summary>
    /// These three are header values, not header names.
    /// </summary>
    internal static string FETCH_TYPE_APP_DATA_ONLY => "APP_DATA_ONLY";
    internal static string FETCH_TYPE_APP_DATA_AND_PROFILE => "APP_DATA_AND_PROFILE";
    internal static string FETCH_TYPE_APP_DATA_AND_SYNC_PROFILE => "APP_DATA_AND_SYNC_PROFILE";
    internal static string APPLICATION_JSON => "application/json";
    /// <summary>
    /// The header name is lowercase; HTTP header names compare case-insensitively, so it matches
    /// Cache-Control.
    /// </summary>
    internal static string CACHE_CONTROL => "cache-control";
    internal static string NO_CACHE => "no-cache";
    internal static string ACCEPT => "Accept";
    internal static string ACCEPT_TYPE => "*/*";
}
