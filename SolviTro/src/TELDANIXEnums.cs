/*
 * Groups enums whose members carry EnumMember string values, read through getValue: US template
 * codes, MSPA and GPP status bit pairs, TCF versions, prefixes, types and JSON keys, GPP storage
 * keys and section IDs, GPP mobile data keys, and performance metric steps. The attribute value,
 * not the member name, is the string getValue returns, and several values repeat across members.
 */
using System.Runtime.Serialization;

using System.Collections.Generic;


namespace SolviTro
{
    /// <summary>
    /// Serves only as a container: every type declared inside it is an enum, and an instance holds
    /// no state.
    /// </summary>
    public class TELDANIXEnums
    {
        public TELDANIXEnums()
        {
        }
        /// <summary>
        /// Attribute values differ from member names (california is CPRA, virginia is CDPA), and
        /// getUSTemplate matches these values exactly.
        /// </summary>
        public enum USTemplate
        {
            [EnumMember(Value = "USNATIONAL")]
            national,
            [EnumMember(Value = "CPRA")]
            california,
            [EnumMember(Value = "CDPA")]
            virginia,
            [EnumMember(Value = "COLORADO")]
            colorado,
            [EnumMember(Value = "CTDPA")]
            connecticut,
            [EnumMember(Value = "UCPA")]
            utah,
            [EnumMember(Value = "CCPA")]
            ccpa
        }
        /// <summary>
        /// Values are display-style text with capitals, a hyphen and a space, rather than codes.
        /// </summary>
        public enum MSPAMode
        {
            [EnumMember(Value = "Opt-Out")]
            optOut,
            [EnumMember(Value = "Service Provider")]
            serviceProvider
        }
        /// <summary>
        /// Two-character bit strings. MSPAStatus has no 00, which MSPAModeStatus adds as
        /// notApplicable.
        /// </summary>
        public enum MSPAStatus
        {
            [EnumMember(Value = "01")]
            enabled,
            [EnumMember(Value = "10")]
            disabled,
        }
        /// <summary>
        /// enabled and disabled use the same pairs as in MSPAStatus, so those members turn into
        /// identical strings in both enums.
        /// </summary>
        public enum MSPAModeStatus
        {
            [EnumMember(Value = "00")]
            notApplicable,
            [EnumMember(Value = "01")]
            enabled,
            [EnumMember(Value = "10")]
            disabled,
        }
        /// <summary>
        /// The five members use only three strings: optedOut repeats noticeProvided's 01, and
        /// didNotOptOut repeats noticeNotProvided's 10. Reading the value from a member is exact,
        /// but a search for a member by value finds two matches.
        /// </summary>
        public enum GppCategoryStatus
        {
            [EnumMember(Value = "00")]
            notApplicable,
            [EnumMember(Value = "01")]
            noticeProvided,
            [EnumMember(Value = "10")]
            noticeNotProvided,
            [EnumMember(Value = "01")]
            optedOut,
            [EnumMember(Value = "10")]
            didNotOptOut,
        }

        /// <summary>
        /// V2 and V2WithoutV both give 2; StringExtensions tells them apart by adding V only for
        /// V2. V2_2 gives 2V2 directly.
        /// </summary>
        public enum IABTCFVersion
        {
            [EnumMember(Value = "2")]
            V2,
            [EnumMember(Value = "2V2")]
            V2_2,
            [EnumMember(Value = "2")]
            V2WithoutV,
            [EnumMember(Value = "")]
            V1
        }
        /// <summary>
        /// Values use title case (Iab, Isf) rather than the upper-case member names.
        /// </summary>
        public enum IABTCFPrefix
        {
            [EnumMember(Value = "Iab")]
            IAB,
            [EnumMember(Value = "Isf")]
            ISF,
            [EnumMember(Value = "Isp")]
            ISP,
            [EnumMember(Value = "Ife")]
            IFE,
            [EnumMember(Value = "Stack")]
            STACK
        }

        /// <summary>
        /// Values are lower camelCase, and all are plural except stack and cookie.
        /// </summary>
        public enum IABTypes
        {
            [EnumMember(Value = "stack")]
            STACK,
            [EnumMember(Value = "features")]
            FEATURE,
            [EnumMember(Value = "purposes")]
            PURPOSE,
            [EnumMember(Value = "legIntPurposes")]
            LEG_INT_PURPOSE,
            [EnumMember(Value = "specialFeatures")]
            SPL_FEATURE,
            [EnumMember(Value = "specialPurposes")]
            SPL_PURPOSE,
            [EnumMember(Value = "cookie")]
            COOKIE,
        }

        /// <summary>
        /// Casing is mixed: IabType and the data keys start with a capital I, while the two GVL
        /// version keys start with a lower-case i.
        /// </summary>
        public enum IABTCFJson
        {
            [EnumMember(Value = "IabType")]
            IABType,
            [EnumMember(Value = "IabV2Data")]
            IABV2Data,
            [EnumMember(Value = "Iab2V2Data")]
            IAB2V2Data,
            [EnumMember(Value = "iab2V2GVLVersion")]
            IAB2V2GVLVersion,
            [EnumMember(Value = "iab2GVLVersion")]
            IAB2GVLVersion
        }

        /// <summary>
        /// Every value except the first starts with IABGPP_TCFEU2_. The first uses the numbered
        /// IABGPP_2_String form, where 2 matches GPPSectionID.tcfeuv2.
        /// </summary>
        public enum IABGPPTCFKeys
        {

            [EnumMember(Value = "IABGPP_2_String")]
            tcfTCString,
            [EnumMember(Value = "IABGPP_TCFEU2_CmpSdkID")]
            cmpId,
            [EnumMember(Value = "IABGPP_TCFEU2_CmpSdkVersion")]
            cmpVersion,
            [EnumMember(Value = "IABGPP_TCFEU2_PolicyVersion")]
            policyVersion,
            [EnumMember(Value = "IABGPP_TCFEU2_gdprApplies")]
            gdprApplies,
            [EnumMember(Value = "IABGPP_TCFEU2_PublisherCC")]
            publisherCC,
            [EnumMember(Value = "IABGPP_TCFEU2_PurposeOneTreatment")]
            purposeOneTreatment,
            [EnumMember(Value = "IABGPP_TCFEU2_UseNonStandardStacks")]
            useNonStandardStacks,
            [EnumMember(Value = "IABGPP_TCFEU2_UseNonStandardTexts")]
            useNonStandardTexts,
            [EnumMember(Value = "IABGPP_TCFEU2_VendorConsents")]
            vendorConsents,
            [EnumMember(Value = "IABGPP_TCFEU2_VendorLegitimateInterests")]
            vendorLegitimateInterests,
            [EnumMember(Value = "IABGPP_TCFEU2_PurposeConsents")]
            purposeConsents,
            [EnumMember(Value = "IABGPP_TCFEU2_PurposeLegitimateInterests")]
            purposeLegitimateInterests,
            [EnumMember(Value = "IABGPP_TCFEU2_SpecialFeaturesOptIns")]
            specialFeaturesOptIns,
            [EnumMember(Value = "IABGPP_TCFEU2_PublisherRestrictions")]
            publisherRestrictions,
            [EnumMember(Value = "IABGPP_TCFEU2_PublisherConsent")]
            publisherConsent,
            [EnumMember(Value = "IABGPP_TCFEU2_PublisherLegitimateInterests")]
            publisherLegitimateInterests,
            [EnumMember(Value = "IABGPP_TCFEU2_PublisherCustomPurposesConsents")]
            publisherCustomPurposesConsents,
            [EnumMember(Value = "IABGPP_TCFEU2_PublisherCustomPurposesLegitimateInterests")]
            publisherCustomPurposesLegitimateInterests,
            [EnumMember(Value = "IABGPP_TCFEU2_AddtlConsent")]
            addtlConsent,
        }

        /// <summary>
        /// Follows the same layout as the TCF keys: the first uses section number 6, matching
        /// upsv1, and the rest start with IABGPP_USP1_.
        /// </summary>
        public enum IABGPPUSPKeys
        {
            [EnumMember(Value = "IABGPP_6_String")]
            uspString,
            [EnumMember(Value = "IABGPP_USP1_Version")]
            version,
            [EnumMember(Value = "IABGPP_USP1_Notice")]
            notice,
            [EnumMember(Value = "IABGPP_USP1_OptOut")]
            optOut,
            [EnumMember(Value = "IABGPP_USP1_LSPACovered")]
            lspaCovered,
        }

        /// <summary>
        /// The first three are header keys, and activeSections is IABGPP_GppSID. The numbered
        /// strings 7 to 12 line up with the usnat through usct values of GPPSectionID.
        /// </summary>
        public enum IABGPPKeys
        {
            [EnumMember(Value = "IABGPP_HDR_GppString")]
            gppString,
            [EnumMember(Value = "IABGPP_HDR_Version")]
            headerVersion,
            [EnumMember(Value = "IABGPP_HDR_Sections")]
            headerSections,
            [EnumMember(Value = "IABGPP_GppSID")]
            activeSections,
            [EnumMember(Value = "IABGPP_7_String")]
            usnatString,
            [EnumMember(Value = "IABGPP_8_String")]
            uscaString,
            [EnumMember(Value = "IABGPP_9_String")]
            usvaString,
            [EnumMember(Value = "IABGPP_10_String")]
            uscoString,
            [EnumMember(Value = "IABGPP_11_String")]
            usutString,
            [EnumMember(Value = "IABGPP_12_String")]
            usctString,
        }

        /// <summary>
        /// Integer values are explicit and skip 0, 1, 3 and 4. A cast such as (GPPSectionID)3
        /// therefore has no named member: ToString returns 3, GetField finds nothing, and getValue
        /// fails.
        /// </summary>
        public enum GPPSectionID

        {
            [EnumMember(Value = "tcfeuv2")]
            tcfeuv2 = 2,
            [EnumMember(Value = "tcfca")]
            tcfca = 5,
            [EnumMember(Value = "upsv1")]
            upsv1 = 6,
            [EnumMember(Value = "usnat")]
            usnat = 7,
            [EnumMember(Value = "usca")]
            usca = 8,
            [EnumMember(Value = "usva")]
            usva = 9,
            [EnumMember(Value = "usco")]
            usco = 10,
            [EnumMember(Value = "usut")]
            usut = 11,
            [EnumMember(Value = "usct")]
            usct = 12
        }

        /// <summary>
        /// gppCategoriesMap maps to categoryIds, so the member name is no guide to the key.
        /// </summary>
        public enum GPPMobileDataKeys

        {
            [EnumMember(Value = "general")]
            general,
            [EnumMember(Value = "categoryIds")]
            gppCategoriesMap
        }

        /// <summary>
        /// isKnownChildApplicable and isSensitiveDPApplicable map to values without the is prefix,
        /// and the second also differs further. The other members match their names.
        /// </summary>
        public enum GPPMobileDataGeneralKeys

        {
            [EnumMember(Value = "isEnabled")]
            isEnabled,
            [EnumMember(Value = "knownChildApplicable")]
            isKnownChildApplicable,
            [EnumMember(Value = "sensitiveDataProcessApplicable")]
            isSensitiveDPApplicable,
            [EnumMember(Value = "isMSPAEnabled")]
            isMSPAEnabled,
            [EnumMember(Value = "mspaOptionMode")]
            mspaOptionMode,
            [EnumMember(Value = "useGPPUSNational")]
            useGPPUSNational
        }

        /// <summary>
        /// Each value equals its member name exactly, so nameof and getValue give the same string
        /// here.
        /// </summary>
        public enum GPPMobileDataCategoriesKeys

        {
            [EnumMember(Value = "sensitivePI")]
            sensitivePI,
            [EnumMember(Value = "sensitiveSI")]
            sensitiveSI,
            [EnumMember(Value = "geolocation")]
            geolocation,
            [EnumMember(Value = "rrepInfo")]
            rrepInfo,
            [EnumMember(Value = "communication")]
            communication,
            [EnumMember(Value = "genetic")]
            genetic,
            [EnumMember(Value = "biometric")]
            biometric,
            [EnumMember(Value = "health")]
            health,
            [EnumMember(Value = "sexualOrientation")]
            sexualOrientation,
            [EnumMember(Value = "knownChildSell")]
            knownChildSell,
            [EnumMember(Value = "knownChildSharePI")]
            knownChildSharePI,
            [EnumMember(Value = "knownChildProcess")]
            knownChildProcess,
            [EnumMember(Value = "sharePI")]
            sharePI,
            [EnumMember(Value = "salePI")]
            salePI,
            [EnumMember(Value = "personalData")]
            personalData,
            [EnumMember(Value = "targetedAd")]
            targetedAd,
            [EnumMember(Value = "religion")]
            religion,
            [EnumMember(Value = "race")]
            race,
            [EnumMember(Value = "immigration")]
            immigration,
            [EnumMember(Value = "personalDataConsentBelowAge")]
            personalDataConsentBelowAge,
            [EnumMember(Value = "personalDataConsentAboveAge")]
            personalDataConsentAboveAge,
            [EnumMember(Value = "unionMembership")]
            unionMembership
        }

        /// <summary>
        /// The timed steps of the start, as numbered in TELDANIX_performance_logger's calls.
        /// </summary>
        public enum PerformanceMetric
        {
            /// <summary>
            /// Numbering starts at 1, so the default value 0 matches none of the four steps.
            /// </summary>
            dataFetch = 1,
            dataParsingForIABVendorList = 2,
            dataParsingForGoogleVendorList = 3,
            dataParsingCompleteSetup = 4
        }
    }
}
