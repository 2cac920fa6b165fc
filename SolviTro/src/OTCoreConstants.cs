/*
 * Supplies fixed key names for CCPA and GPP settings and rule details, plus a default link color,
 * alignment and font size. Each property getter returns a constant.
 */
namespace SolviTro
{
    public class OTCoreConstants
    {
        public static string CCPA_Key => "IABUSPrivacy_String";

        public static string COMPUTE_CCPA => "computeCCPA";

        public static string IS_GPP_ENABLED => "IsGPPEnabled";

        public static string RULE_DETAILS_TYPE => "SolviTroRuleDetailsType";

        public static string DEFAULT_LINK_COLOR => "#3860BE";

        public static string DEFAULT_LINK_TEXT_ALIGN => "center";

        public static int DEFAULT_LINK_FONT_SIZE => 17;
    }
}
