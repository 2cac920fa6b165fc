namespace SolviTro
{
    /// <summary>
    /// The TCF v2 values kept in preferences; CommonTCFKeysExtensions gives each its TCF
    /// ("IABTCF_...") or GPP ("IABGPP_TCFEU2_...") key name.
    /// </summary>
    public enum CommonTCFKeys
    {
        iabTcf2TCString,
        iabTcf2CmpSdkId,
        iabTcf2CmpSdkVersion,
        iabTcf2PolicyVersion,
        iabTcf2GdprApplies,
        iabTcf2PublisherCC,
        iabTcf2PurposeOneTreatment,
        iabTcf2UseNonStandardTexts,
        iabTcf2UseNonStandardStacks,
        iabTcf2VendorConsents,
        iabTcf2VendorLegitimateInterests,
        iabTcf2PurposeConsents,
        iabTcf2PurposeLegitimateInterests,
        iabTcf2SpecialFeaturesOptIns,
        iabTcf2PublisherRestrictions,
        iabTcf2PublisherConsent,
        iabTcf2PublisherLegitimateInterests,
        iabTcf2PublisherCustomPurposesConsents,
        iabTcf2PublisherCustomPurposesLegitimateInterests,
        iabTcf2AddtlConsent
    }
}
