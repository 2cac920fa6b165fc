/*
 * Builds custom group IDs by appending a version suffix and a type tag to a raw string. Only V2
 * gets an extra V, which keeps it apart from V2WithoutV even though both map to 2. For example,
 * Iab with V2 gives IabV2_PURPOSE, with V2WithoutV gives Iab2_PURPOSE, and with V2_2 gives
 * Iab2V2_PURPOSE.
 */
namespace SolviTro
{
    public static class StringExtensions
    {
        public static string getCustomGroupIdPrefix(this string rawValue, TELDANIXEnums.IABTCFVersion version)
        {
            if (version == TELDANIXEnums.IABTCFVersion.V2)
            {
                return rawValue + "V" + version.getValue();
            }
            return rawValue + version.getValue();
        }

        public static string getCustomGroupIdForPurpose(this string rawValue, TELDANIXEnums.IABTCFVersion version)
        {
            return rawValue.getCustomGroupIdPrefix(version) + "_PURPOSE";
        }

        public static string getCustomGroupIdForStack(this string rawValue, TELDANIXEnums.IABTCFVersion version)
        {
            return rawValue.getCustomGroupIdPrefix(version) + "_STACK";
        }

        public static string getCustomGroupIdForSPLFeature(this string rawValue, TELDANIXEnums.IABTCFVersion version)
        {
            return rawValue.getCustomGroupIdPrefix(version) + "_SPL_FEATURE";
        }
    }
}
