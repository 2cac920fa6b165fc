/*
 * Moves consent values between plain TCF keys, GPP-prefixed keys and raw keys in a shared
 * preferences store, and can seed GPP keys from a saved JSON profile. The two public migration
 * entry points are gated in opposite directions by the GPP flag: migrateTCFKeysToGPP acts only
 * when the flag is on, and migrateGPPToTCF only when it is off. The TCF copy steps share one
 * pattern. Each reads the source key, writes the destination only if it has no value yet, then
 * deletes the source with RemoveDeviceOnly, so a repeated run never overwrites a value already
 * present. Every method works on the static Preferences field taken from SharedVariables.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;


namespace SolviTro{
public class GPPMigration{
   
    /// <summary>
    /// Evaluated on every access rather than cached, so a change to the flag takes effect on the
    /// next migration call.
    /// </summary>
    private static bool isGPPEnabled =>
       Preferences.Get(OTCoreConstants.IS_GPP_ENABLED, false);

    /// <summary>
    /// Seeds GPP keys from a profile JSON file whose property names carry a type suffix such as
    /// ".int". Only names that map to a known GPP, GPP TCF or GPP USP key are stored, and keys
    /// already in Preferences are never overwritten. A missing file returns silently, while
    /// malformed JSON makes JObject.Parse throw.
    /// </summary>
    public static void loadGPPKeysFromActiveProfile(string profilePath)
    {
        if (!File.Exists(profilePath)) return;

        var json = File.ReadAllText(profilePath);
        JObject jsonObject = JObject.Parse(json); if(jsonObject != null){

        // These are lazy LINQ queries, so each Contains check below re-runs the enum projection
        // for every JSON property.
        var gppKeysList = Enum.GetValues(typeof(TELDANIXEnums.IABGPPKeys)).Cast<TELDANIXEnums.IABGPPKeys>();
        var gppTcfKeysList = Enum.GetValues(typeof(TELDANIXEnums.IABGPPTCFKeys)).Cast<TELDANIXEnums.IABGPPTCFKeys>();
        var gppUSPKeysList = Enum.GetValues(typeof(TELDANIXEnums.IABGPPUSPKeys)).Cast<TELDANIXEnums.IABGPPUSPKeys>();

        var gppKeys = gppKeysList.Select(k => k.getValue<TELDANIXEnums.IABGPPKeys>());


        var gppTcfKeys = gppTcfKeysList.Select(k => k.getValue<TELDANIXEnums.IABGPPTCFKeys>());
        
        var gppUsKeys = gppUSPKeysList.Select(k => k.getValue<TELDANIXEnums.IABGPPUSPKeys>());

           foreach (var property in jsonObject.Properties())
           {

               // Replace strips every occurrence of a suffix, not only a trailing one. Example: a
               // property "k.bool" becomes "k", which is matched against the key lists and then
               // stored with the type read from the untouched property.Name.
               var processedKey = property.Name;
               processedKey = processedKey.Replace(".string", "");
               processedKey = processedKey.Replace(".bool", "");
               processedKey = processedKey.Replace(".int", "");

               // A matching name with none of the three suffixes passes this test but reaches no
               // branch below, so nothing is stored for it.
               if ((gppKeys.Contains(processedKey) || gppTcfKeys.Contains(processedKey) || gppUsKeys.Contains(processedKey)) && !Preferences.ContainsKey(processedKey))
               {
                   if (property.Name.EndsWith(".string"))
                   {
                       // ToObject converts the JSON token to the type named by the suffix. A value
                       // that cannot be converted, such as text under ".int", makes Newtonsoft
                       // throw and ends the loop.
                       Preferences.Set(processedKey, jsonObject[property.Name].ToObject<string>());
                   }
                   else if (property.Name.EndsWith(".bool"))
                   {
                       Preferences.Set(processedKey, jsonObject[property.Name].ToObject<bool>());
                   }
                   else if (property.Name.EndsWith(".int"))
                   {
                       Preferences.Set(processedKey, jsonObject[property.Name].ToObject<int>());
                   }
               }
           }
           }
    }

    /// <summary>
    /// Every method here uses this shared store, including RemoveGPPKeys. isGPPEnabled reads
    /// through it as a property, so the field is resolved at call time.
    /// </summary>
    private static IPreferences Preferences = SharedVariables.Preferences;

    /// <summary>
    /// CCPA migration depends only on COMPUTE_CCPA and still runs when migrateIAB is false. The IAB
    /// steps then follow in a fixed order: integer keys, then string keys, then publisher
    /// restrictions.
    /// </summary>
    public static void migrateTCFKeysToGPP(bool migrateIAB = true)
    {
        if (!isGPPEnabled) return ;

        if (Preferences.Get(OTCoreConstants.COMPUTE_CCPA, false))  migrateCCPAStringToGPP();

        if (!migrateIAB)  return ;

        migrateIabTcfIntValueToGPP();
        migrateIabTcfStringValueToGPP();
        migrateIABPubRestrictionsToGpp();
    }

    /// <summary>
    /// Reverse direction, run only when GPP is disabled. USP keys are deleted first, then the
    /// GPP-prefixed TCF values are copied to raw keys and removed.
    /// </summary>
    public static void migrateGPPToTCF()
    {
        if (isGPPEnabled) return;

        migrateGPPCCPAStringToUSP();
        migrateGPPTcfIntValueToIAB();
        migrateGPPTcfStringValueToIAB();
        migrateGPPPubRestrictionsToIAB();

    }

    /// <summary>
    /// Copies the stored CCPA string into the USP string key unless that key exists. A
    /// four-character value is also split into one key per character. Example: "1YNN" gives version
    /// "1", notice "Y", optOut "N" and lspaCovered "N", while any other length sets only the full
    /// string. The CCPA key itself is left in place.
    /// </summary>
    private static void migrateCCPAStringToGPP()
    {
        var ccpaValue = Preferences.Get(OTCoreConstants.CCPA_Key, default(string));
        if (!string.IsNullOrEmpty(ccpaValue) && !Preferences.ContainsKey(TELDANIXEnums.IABGPPUSPKeys.uspString.getValue()))
        {
            Preferences.Set(TELDANIXEnums.IABGPPUSPKeys.uspString.getValue(), ccpaValue);
            if (ccpaValue.Length == 4)
            {
                Preferences.Set(TELDANIXEnums.IABGPPUSPKeys.version.getValue(), ccpaValue[0].ToString());
                Preferences.Set(TELDANIXEnums.IABGPPUSPKeys.notice.getValue(), ccpaValue[1].ToString());
                Preferences.Set(TELDANIXEnums.IABGPPUSPKeys.optOut.getValue(), ccpaValue[2].ToString());
                Preferences.Set(TELDANIXEnums.IABGPPUSPKeys.lspaCovered.getValue(), ccpaValue[3].ToString());
            }
        }
    }

    /// <summary>
    /// Moves the seven integer TCF values to raw keys. The first three treat -1 as not found, so a
    /// stored -1 is not copied. The last four test ContainsKey instead, so a stored -1 is copied
    /// like any other value. In both forms the TCF key is removed even when the raw key already
    /// existed, so the existing raw value wins and the TCF value is dropped.
    /// </summary>
    private static void migrateIabTcfIntValueToGPP()
    {
        var cmpSdkId = Preferences.Get(CommonTCFKeys.iabTcf2CmpSdkId.GetTCFValue(), -1);
        if (cmpSdkId != -1 && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2CmpSdkId.GetRawValue()))
        {
            Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkId.GetRawValue(), cmpSdkId);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2CmpSdkId.GetTCFValue());

        var cmpSdkVersion = Preferences.Get(CommonTCFKeys.iabTcf2CmpSdkVersion.GetTCFValue(), -1);
        if (cmpSdkVersion != -1 && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2CmpSdkVersion.GetRawValue()))
        {
            Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkVersion.GetRawValue(), cmpSdkVersion);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2CmpSdkVersion.GetTCFValue());

        var policyVersion = Preferences.Get(CommonTCFKeys.iabTcf2PolicyVersion.GetTCFValue(), -1);
        if (policyVersion != -1 && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2PolicyVersion.GetRawValue()))
        {
            Preferences.Set(CommonTCFKeys.iabTcf2PolicyVersion.GetRawValue(), policyVersion);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2PolicyVersion.GetTCFValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2GdprApplies.GetTCFValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2GdprApplies.GetRawValue()))
        {
            var gdprApplies = Preferences.Get(CommonTCFKeys.iabTcf2GdprApplies.GetTCFValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2GdprApplies.GetRawValue(), gdprApplies);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2GdprApplies.GetTCFValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetTCFValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetRawValue()))
        {
            var purposeOneTreatment = Preferences.Get(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetTCFValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetRawValue(), purposeOneTreatment);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetTCFValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetTCFValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue()))
        {
            var useNonStandardStacks = Preferences.Get(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetTCFValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue(), useNonStandardStacks);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetTCFValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetTCFValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue()))
        {
            var useNonStandardTexts = Preferences.Get(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetTCFValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue(), useNonStandardTexts);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetTCFValue());
    }

    /// <summary>
    /// Copies every CommonTCFKeys member except the seven integer ones as a string. Empty or
    /// missing values are not copied, but their TCF key is still removed.
    /// </summary>
    private static void migrateIabTcfStringValueToGPP()
    {
        CommonTCFKeys[] tcfIntKeyList = new CommonTCFKeys[] {
            CommonTCFKeys.iabTcf2CmpSdkId,
            CommonTCFKeys.iabTcf2CmpSdkVersion,
            CommonTCFKeys.iabTcf2PolicyVersion,
            CommonTCFKeys.iabTcf2GdprApplies,
            CommonTCFKeys.iabTcf2PurposeOneTreatment,
            CommonTCFKeys.iabTcf2UseNonStandardStacks,
            CommonTCFKeys.iabTcf2UseNonStandardTexts};

        var tcfKeys = Enum.GetValues(typeof(CommonTCFKeys)).Cast<CommonTCFKeys>();

        foreach (var tcfKey in tcfKeys)
        {

            // Integer keys are handled by migrateIabTcfIntValueToGPP, and this empty branch leaves
            // them untouched.
            if (tcfIntKeyList.Contains(tcfKey))
            {
            }

            else
            {
                var tcfStringValue = Preferences.Get(tcfKey.GetTCFValue(), default(string));
                if (!string.IsNullOrEmpty(tcfStringValue) && !Preferences.ContainsKey(tcfKey.GetRawValue()))
                {
                    Preferences.Set(tcfKey.GetRawValue(), tcfStringValue);
                }
                Preferences.RemoveDeviceOnly(tcfKey.GetTCFValue());
            }
        }
    }

    /// <summary>
    /// Publisher restriction keys are numbered 1 to 11 and built by appending the index to the base
    /// key; for example, i = 3 gives the base TCF key followed by "3". Each non-empty value moves
    /// to the matching raw key unless that key is set, and every numbered TCF key is removed.
    /// </summary>
    private static void migrateIABPubRestrictionsToGpp()
    {
        for (int i = 1; i <= 11; i++)
        {
            var publisherConstnType = CommonTCFKeys.iabTcf2PublisherRestrictions.GetTCFValue() + i;
            var keyName = CommonTCFKeys.iabTcf2PublisherRestrictions.GetRawValue() + i;
            var publisherRestrictions = Preferences.Get(publisherConstnType, default(string));
            if (!string.IsNullOrEmpty(publisherRestrictions) && !Preferences.ContainsKey(keyName))
            {
                Preferences.Set(keyName, publisherRestrictions);
            }
            Preferences.RemoveDeviceOnly(publisherConstnType);
        }
    }


    /// <summary>
    /// Removes every USP key without writing the values back to the CCPA key.
    /// </summary>
    private static void migrateGPPCCPAStringToUSP()
    {
        var gppCCPAKeys = Enum.GetValues(typeof(TELDANIXEnums.IABGPPUSPKeys)).Cast<TELDANIXEnums.IABGPPUSPKeys>();

        foreach (var gppCCPAKey in gppCCPAKeys)
        {
            Preferences.RemoveDeviceOnly(gppCCPAKey.getValue());
        }
    }

    /// <summary>
    /// Mirrors migrateIabTcfIntValueToGPP with the GPP key as the source: the same -1 marker for
    /// the first three fields, the same ContainsKey test for the last four, and the GPP key is
    /// always removed.
    /// </summary>
    private static void migrateGPPTcfIntValueToIAB()
    {
        var gppCmpSdkId = Preferences.Get(CommonTCFKeys.iabTcf2CmpSdkId.GetGPPValue(), -1);
        if (gppCmpSdkId != -1 && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2CmpSdkId.GetRawValue()))
        {
            Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkId.GetRawValue(), gppCmpSdkId);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2CmpSdkId.GetGPPValue());

        var gppCmpSdkVersion = Preferences.Get(CommonTCFKeys.iabTcf2CmpSdkVersion.GetGPPValue(), -1);
        if (gppCmpSdkVersion != -1 && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2CmpSdkVersion.GetRawValue()))
        {
            Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkVersion.GetRawValue(), gppCmpSdkVersion);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2CmpSdkVersion.GetGPPValue());

        var gppPolicyVersion = Preferences.Get(CommonTCFKeys.iabTcf2PolicyVersion.GetGPPValue(), -1);
        if (gppPolicyVersion != -1 && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2PolicyVersion.GetRawValue()))
        {
            Preferences.Set(CommonTCFKeys.iabTcf2PolicyVersion.GetRawValue(), gppPolicyVersion);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2PolicyVersion.GetGPPValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2GdprApplies.GetGPPValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2GdprApplies.GetRawValue()))
        {
            var gppGdprApplies = Preferences.Get(CommonTCFKeys.iabTcf2GdprApplies.GetGPPValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2GdprApplies.GetRawValue(), gppGdprApplies);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2GdprApplies.GetGPPValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetGPPValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetRawValue()))
        {
            var gppPurposeOneTreatment = Preferences.Get(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetGPPValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetRawValue(), gppPurposeOneTreatment);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetGPPValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetGPPValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue()))
        {
            var gppUseNonStandardStacks = Preferences.Get(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetGPPValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue(), gppUseNonStandardStacks);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetGPPValue());

        if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetGPPValue()) && !Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue()))
        {
            var gppUseNonStandardText = Preferences.Get(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetGPPValue(), -1);
            Preferences.Set(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue(), gppUseNonStandardText);
        }
        Preferences.RemoveDeviceOnly(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetGPPValue());
    }

    /// <summary>
    /// Mirrors the TCF string pass. All non-integer CommonTCFKeys are copied from their GPP key to
    /// the raw key if that key is unset, and the GPP key is removed either way.
    /// </summary>
    private static void migrateGPPTcfStringValueToIAB()
    {
        CommonTCFKeys[] tcfIntKeyList = new CommonTCFKeys[] {
            CommonTCFKeys.iabTcf2CmpSdkId,
            CommonTCFKeys.iabTcf2CmpSdkVersion,
            CommonTCFKeys.iabTcf2PolicyVersion,
            CommonTCFKeys.iabTcf2GdprApplies,
            CommonTCFKeys.iabTcf2PurposeOneTreatment,
            CommonTCFKeys.iabTcf2UseNonStandardStacks,
            CommonTCFKeys.iabTcf2UseNonStandardTexts};

        var gppkeys = Enum.GetValues(typeof(CommonTCFKeys)).Cast<CommonTCFKeys>();

        foreach (var gppKey in gppkeys)
        {
            if (tcfIntKeyList.Contains(gppKey))
            {
            }

            else
            {
                var gppStringValue = Preferences.Get(gppKey.GetGPPValue(), default(string));
                if (!string.IsNullOrEmpty(gppStringValue) && !Preferences.ContainsKey(gppKey.GetRawValue()))
                {
                    Preferences.Set(gppKey.GetRawValue(), gppStringValue);
                }
                Preferences.RemoveDeviceOnly(gppKey.GetGPPValue());
            }
        }

    }

    /// <summary>
    /// Uses the same 1 to 11 numbering as migrateIABPubRestrictionsToGpp, moving values from the
    /// GPP-prefixed key to the raw key.
    /// </summary>
    private static void migrateGPPPubRestrictionsToIAB()
    {
        for (int i = 1; i <= 11; i++)
        {
            var publisherRestrictionsGPP = CommonTCFKeys.iabTcf2PublisherRestrictions.GetGPPValue() + i;
            var publisherRestrictions = CommonTCFKeys.iabTcf2PublisherRestrictions.GetRawValue() + i;
            var gppPublisherRestrictions = Preferences.Get(publisherRestrictionsGPP, default(string));
            if (!string.IsNullOrEmpty(gppPublisherRestrictions) && !Preferences.ContainsKey(publisherRestrictions))
            {
                Preferences.Set(publisherRestrictions, gppPublisherRestrictions);
            }
            Preferences.RemoveDeviceOnly(publisherRestrictionsGPP);
        }
    }

    /// <summary>
    /// Deletes the GPP, GPP TCF and GPP USP enum keys plus the eleven numbered GPP publisher
    /// restriction keys from the shared Preferences, copying nothing first.
    /// </summary>
    public static void RemoveGPPKeys(IPreferences? preferences = null)
    {
        var gppKeys = Enum.GetValues(typeof(TELDANIXEnums.IABGPPKeys)).Cast<TELDANIXEnums.IABGPPKeys>();

        foreach (var gppKey in gppKeys)
        {
            Preferences.RemoveDeviceOnly(gppKey.getValue());
        }

        var gppTcfKeys = Enum.GetValues(typeof(TELDANIXEnums.IABGPPTCFKeys)).Cast<TELDANIXEnums.IABGPPTCFKeys>();

        foreach (var gppTcfKey in gppTcfKeys)
        {
            Preferences.RemoveDeviceOnly(gppTcfKey.getValue());
        }

        for (int i = 1; i <= 11; i++)
        {
            var publisherRestrictionsGPP = CommonTCFKeys.iabTcf2PublisherRestrictions.GetGPPValue() + i;
            Preferences.RemoveDeviceOnly(publisherRestrictionsGPP);
        }

        var gppUSPKeys = Enum.GetValues(typeof(TELDANIXEnums.IABGPPUSPKeys)).Cast<TELDANIXEnums.IABGPPUSPKeys>();

        foreach (var gppUSPKey in gppUSPKeys)
        {
            Preferences.RemoveDeviceOnly(gppUSPKey.getValue());
        }
    }
}
}
