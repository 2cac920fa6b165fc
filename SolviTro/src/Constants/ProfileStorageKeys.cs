namespace SolviTro.Constants;

/// <summary>
/// Preference keys. Those ending in "_" are prefixes that take a suffix, such as an id, appended to
/// them.
/// </summary>
public class ProfileStorageKeys
{
    internal static string SOLVITRO => "SolviTro_";
    internal static string SOLVITRO_LI => "SolviTro_LI_";
    internal static string OT_LAST_CONSENT_DATE => "SolviTro_lastConsentDate";
    internal static string OT_INFO_LAST_LAUNCH_DATE => "SolviTro_info_lastLaunch_date";
    internal static string OT_CONSENT_LOGGING_ID => "SolviTro_ConsentLoggingIdentifier";
    internal static string OT_UID_IS_ANONYMOUS => "SolviTro_UID_isAnonymous_";
    internal static string OT_SAVED_CONSENT_KEYS => "SolviTro_savedConsentKeys";
    internal static string OT_SDK_LIST => "SolviTro_SDKList_";
    internal static string OT_VENDOR_CONSENT_USER_SELECTION => "SolviTro_vendorConsentUserSelections";
    internal static string OT_VENDOR_LI_USER_SELECTION => "SolviTro_vendorLIUserSelections";
    /// <summary>
    /// Unlike the other keys, this one has no "SolviTro_" prefix.
    /// </summary>
    internal static string OT_CONSENT_STRING => "OTConsentString";

    /// <summary>
    /// Suffixes added to a key to mark the type of value stored under it, for example
    /// "SolviTro_x.int".
    /// </summary>
    internal static string STRING_VALUE => ".string";
    internal static string INT_VALUE => ".int";
    internal static string BOOL_VALUE => ".bool";
}
