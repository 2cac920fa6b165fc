/*
 * Fixed folder and file names for the SDK's stored data. These are a root folder name, folder
 * names for the active profile, all profiles and server data, and JSON file names for the profile,
 * OTT data, the vendor lists and vendor consent and legitimate-interest selections.
 */
namespace SolviTro.Constants;

internal class PathConstants
{
    internal static string OT_SDK => "SOLVITRO_SDK";

    internal static string ACTIVE_PROFILE => "ACTIVE_PROFILE";
    internal static string ALL_PROFILE => "ALL_PROFILE";
    internal static string SERVER_DATA => "SERVER_DATA";
    /// <summary>
    /// The file names carry a .json extension; the folder names above do not.
    /// </summary>
    internal static string PROFILE_JSON => "profile.json";
    internal static string OT_OTT_DATA_JSON => "SolviTroOTTData.json";
    internal static string OT_VENDOR_LIST_JSON => "SolviTroVendorList.json";
    internal static string OT_GOOGLE_VENDOR_LIST_JSON => "SolviTroGoogleVendorList.json";
    internal static string OT_VENDOR_CONSENT_USER_SELECTION_JSON => "SolviTro_vendorConsentUserSelections.json";
    internal static string OT_VENDOR_LI_USER_SELECTION_JSON => "SolviTro_vendorLIUserSelections.json";
    internal static string OT_VENDOR_CONSENT_USER_SELECTION_GOOGLE_JSON => "SolviTro_vendorConsentUserSelectionsForGoogle.json";
}
