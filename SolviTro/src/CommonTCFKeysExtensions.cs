/*
 * Maps each CommonTCFKeys value to a storage key name string, in one of two naming schemes:
 * IABTCF_ names or IABGPP_ names. GetRawValue is the entry point. It reads the IS_GPP_ENABLED flag
 * from the shared preferences on every call and forwards to GetTCFValue or GetGPPValue, so the
 * same key can yield different names before and after that flag changes. Both lookups are plain
 * switches with no state, and each returns null for any enum value it does not list.
 */
namespace SolviTro
{
    public static class CommonTCFKeysExtensions
    {
        /// <summary>
        /// Captured once from SharedVariables.Preferences when the class is first initialised, and
        /// every later flag read goes through this same instance. SharedVariables.Preferences
        /// therefore has to be set before any method here is first called.
        /// </summary>
        private static IPreferences Preferences = SharedVariables.Preferences;

        /// <summary>
        /// Read again on each access and never cached. Passing false as the default means the TCF
        /// names are used unless the stored flag reads true.
        /// </summary>
        private static bool isGPPEnabled
        {
            get
            {
                return Preferences.Get(OTCoreConstants.IS_GPP_ENABLED, false);
            }
        }

        /// <summary>
        /// Picks the scheme at call time. Example: with IS_GPP_ENABLED true, iabTcf2CmpSdkId gives
        /// "IABGPP_TCFEU2_CmpSdkID"; with it false or defaulting, it gives "IABTCF_CmpSdkID". A
        /// null result means the chosen switch has no case for the key.
        /// </summary>
        public static string GetRawValue(this CommonTCFKeys key)
        {
            return isGPPEnabled ? GetGPPValue(key) : GetTCFValue(key);
        }

        /// <summary>
        /// Each literal is returned verbatim, and key strings compare case-sensitively. Casing such
        /// as the lowercase g in gdprApplies or the capital ID in CmpSdkID must therefore be kept
        /// exactly as written.
        /// </summary>
        public static string GetTCFValue(this CommonTCFKeys key)
        {
            // MARK: - CommonTCFKeys -
            switch (key)
            {
                case CommonTCFKeys.iabTcf2TCString:
                    return "IABTCF_TCString";
                case CommonTCFKeys.iabTcf2CmpSdkId:
                    return "IABTCF_CmpSdkID";
                case CommonTCFKeys.iabTcf2CmpSdkVersion:
                    return "IABTCF_CmpSdkVersion";
                case CommonTCFKeys.iabTcf2PolicyVersion:
                    return "IABTCF_PolicyVersion";
                case CommonTCFKeys.iabTcf2GdprApplies:
                    return "IABTCF_gdprApplies";
                case CommonTCFKeys.iabTcf2PublisherCC:
                    return "IABTCF_PublisherCC";
                case CommonTCFKeys.iabTcf2PurposeOneTreatment:
                    return "IABTCF_PurposeOneTreatment";
                case CommonTCFKeys.iabTcf2UseNonStandardTexts:
                    return "IABTCF_UseNonStandardTexts";
                case CommonTCFKeys.iabTcf2UseNonStandardStacks:
                    return "IABTCF_UseNonStandardStacks";
                case CommonTCFKeys.iabTcf2VendorConsents:
                    return "IABTCF_VendorConsents";
                case CommonTCFKeys.iabTcf2VendorLegitimateInterests:
                    return "IABTCF_VendorLegitimateInterests";
                case CommonTCFKeys.iabTcf2PurposeConsents:
                    return "IABTCF_PurposeConsents";
                case CommonTCFKeys.iabTcf2PurposeLegitimateInterests:
                    return "IABTCF_PurposeLegitimateInterests";
                case CommonTCFKeys.iabTcf2SpecialFeaturesOptIns:
                    return "IABTCF_SpecialFeaturesOptIns";
                case CommonTCFKeys.iabTcf2PublisherRestrictions:
                    return "IABTCF_PublisherRestrictions";
                case CommonTCFKeys.iabTcf2PublisherConsent:
                    return "IABTCF_PublisherConsent";
                case CommonTCFKeys.iabTcf2PublisherLegitimateInterests:
                    return "IABTCF_PublisherLegitimateInterests";
                case CommonTCFKeys.iabTcf2PublisherCustomPurposesConsents:
                    return "IABTCF_PublisherCustomPurposesConsents";
                case CommonTCFKeys.iabTcf2PublisherCustomPurposesLegitimateInterests:
                    return "IABTCF_PublisherCustomPurposesLegitimateInterests";
                case CommonTCFKeys.iabTcf2AddtlConsent:
                    return "IABTCF_AddtlConsent";
                // Any value without a case, including an out-of-range integer cast to
                // CommonTCFKeys, gives null rather than throwing, so callers must handle null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Lists the same enum cases as GetTCFValue, in the same order. Because GetRawValue treats
        /// the two switches as interchangeable, a case added to one belongs in the other too.
        /// </summary>
        public static string GetGPPValue(this CommonTCFKeys key)
        {
            // MARK: - CommonTCFKeys -
            switch (key)
            {
                // The TC string is the one entry that does not take the IABGPP_TCFEU2_ prefix.
                case CommonTCFKeys.iabTcf2TCString:
                    return "IABGPP_2_String";
                case CommonTCFKeys.iabTcf2CmpSdkId:
                    return "IABGPP_TCFEU2_CmpSdkID";
                case CommonTCFKeys.iabTcf2CmpSdkVersion:
                    return "IABGPP_TCFEU2_CmpSdkVersion";
                case CommonTCFKeys.iabTcf2PolicyVersion:
                    return "IABGPP_TCFEU2_PolicyVersion";
                case CommonTCFKeys.iabTcf2GdprApplies:
                    return "IABGPP_TCFEU2_gdprApplies";
                case CommonTCFKeys.iabTcf2PublisherCC:
                    return "IABGPP_TCFEU2_PublisherCC";
                case CommonTCFKeys.iabTcf2PurposeOneTreatment:
                    return "IABGPP_TCFEU2_PurposeOneTreatment";
                case CommonTCFKeys.iabTcf2UseNonStandardTexts:
                    return "IABGPP_TCFEU2_UseNonStandardTexts";
                case CommonTCFKeys.iabTcf2UseNonStandardStacks:
                    return "IABGPP_TCFEU2_UseNonStandardStacks";
                case CommonTCFKeys.iabTcf2VendorConsents:
                    return "IABGPP_TCFEU2_VendorConsents";
                case CommonTCFKeys.iabTcf2VendorLegitimateInterests:
                    return "IABGPP_TCFEU2_VendorLegitimateInterests";
                case CommonTCFKeys.iabTcf2PurposeConsents:
                    return "IABGPP_TCFEU2_PurposeConsents";
                case CommonTCFKeys.iabTcf2PurposeLegitimateInterests:
                    return "IABGPP_TCFEU2_PurposeLegitimateInterests";
                case CommonTCFKeys.iabTcf2SpecialFeaturesOptIns:
                    return "IABGPP_TCFEU2_SpecialFeaturesOptIns";
                case CommonTCFKeys.iabTcf2PublisherRestrictions:
                    return "IABGPP_TCFEU2_PublisherRestrictions";
                case CommonTCFKeys.iabTcf2PublisherConsent:
                    return "IABGPP_TCFEU2_PublisherConsent";
                case CommonTCFKeys.iabTcf2PublisherLegitimateInterests:
                    return "IABGPP_TCFEU2_PublisherLegitimateInterests";
                case CommonTCFKeys.iabTcf2PublisherCustomPurposesConsents:
                    return "IABGPP_TCFEU2_PublisherCustomPurposesConsents";
                case CommonTCFKeys.iabTcf2PublisherCustomPurposesLegitimateInterests:
                    return "IABGPP_TCFEU2_PublisherCustomPurposesLegitimateInterests";
                case CommonTCFKeys.iabTcf2AddtlConsent:
                    return "IABGPP_TCFEU2_AddtlConsent";
                // Matches GetTCFValue's fallback. A key missing from only one switch therefore
                // yields null only while that scheme is active.
                default:
                    return null;
            }
        }
    }
}
