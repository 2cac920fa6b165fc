/*
 * Builds an encoded consent string from a stored profile. GetOTConsentModel reads a flat JObject
 * whose keys carry type suffixes and collects dates, an identifier, and group, vendor and SDK
 * consent values. GetEncodedOTString then serializes that model to JSON and Base64-encodes it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolviTro.Constants;
using SolviTro.CustomHelpers;
using SolviTro.Models.OTString;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolviTro.Services
{
    class OTStringComputationService
    {       
        internal static OTConsentModel GetOTConsentModel(JObject record, JObject vendorConsentRecord)
        {
            var otConsentModel = new OTConsentModel();
            string lastConsentDate = record[ProfileStorageKeys.OT_LAST_CONSENT_DATE + ProfileStorageKeys.STRING_VALUE]?.ToString();
            // Readable date strings become timestamps. Anything IsStringDate rejects is kept as
            // read, which is null when the key is missing.
            if (DateTimestampHelper.IsStringDate(lastConsentDate)) lastConsentDate = DateTimestampHelper.ConvertDateToTimestamp(lastConsentDate);
            otConsentModel.LastConsentDate = lastConsentDate;

            string lastLaunchDate = record[ProfileStorageKeys.OT_INFO_LAST_LAUNCH_DATE + ProfileStorageKeys.STRING_VALUE]?.ToString();
            if (DateTimestampHelper.IsStringDate(lastLaunchDate)) lastLaunchDate = DateTimestampHelper.ConvertDateToTimestamp(lastLaunchDate);
            otConsentModel.LastLaunchDate = lastLaunchDate;

            string dsId = record[ProfileStorageKeys.OT_CONSENT_LOGGING_ID + ProfileStorageKeys.STRING_VALUE]?.ToString();
            // The anonymous-flag key embeds the id itself, so each id has its own flag. DsId is
            // set only for a non-empty id whose flag is absent or false.
            string isAnonymousUIDKey = ProfileStorageKeys.OT_UID_IS_ANONYMOUS + dsId + ProfileStorageKeys.BOOL_VALUE;
            if (!String.IsNullOrEmpty(dsId) && (!record.ContainsKey(isAnonymousUIDKey) || !record[isAnonymousUIDKey].ToObject<bool>())) otConsentModel.DsId = dsId;

            // Without a saved key list, GroupConsents and GeneralVendorConsents stay null and
            // serialize as null.
            if (record.ContainsKey(ProfileStorageKeys.OT_SAVED_CONSENT_KEYS + ProfileStorageKeys.STRING_VALUE))
            {
                var savedConsentKeys = record[ProfileStorageKeys.OT_SAVED_CONSENT_KEYS + ProfileStorageKeys.STRING_VALUE].ToString();
                // The list is stored as array text, so splitting on commas and then stripping
                // quotes and brackets in FixString turns ["x","y"] into x and y; spaces are not
                // trimmed.
                var arr = savedConsentKeys.Split(',');
                var keyArr = FixString(arr);
                // Distinct removes repeated keys before they reach Dictionary.Add, which throws on
                // duplicates; keys containing the LI marker are excluded.
                var cleanKeyArr = keyArr.Where(c => c.Contains(ProfileStorageKeys.SOLVITRO) && !c.Contains(ProfileStorageKeys.SOLVITRO_LI)).Distinct().ToList();

                otConsentModel.GroupConsents = new Dictionary<string, int>();
                foreach (var item in cleanKeyArr)
                {
                    if (record.ContainsKey(item + ProfileStorageKeys.INT_VALUE))
                    {
                        // The group name is the saved key with every SOLVITRO marker removed. Only
                        // keys that have an int-suffixed value are recorded.
                        var itemval = item.Replace(ProfileStorageKeys.SOLVITRO, "");
                        var itemInt = record[item + ProfileStorageKeys.INT_VALUE].ToObject<int>();
                        otConsentModel.GroupConsents.Add(itemval, itemInt);
                    }
                }

                otConsentModel.GeneralVendorConsents = new Dictionary<string, int>();
                // Vendor values are copied only when the saved keys name the vendor selection and
                // a vendor record was passed; otherwise the dictionary stays empty.
                if (keyArr.Contains(ProfileStorageKeys.OT_VENDOR_CONSENT_USER_SELECTION) && vendorConsentRecord != null)
                {
                    var vendorKeyArr = vendorConsentRecord.Properties().Select(p => p.Name).ToList();
                    foreach (var item in vendorKeyArr)
                    {
                        // Each vendor boolean becomes 1 or 0; a value that can't convert to bool
                        // throws.
                        var itemInt = vendorConsentRecord[item].ToObject<bool>() ? 1 : 0;
                        otConsentModel.GeneralVendorConsents.Add(item, itemInt);
                    }
                }
            }

            var keyArrSDK = record.Properties().Select(p => p.Name).ToList();

            // SDK entries come from scanning every record key, independent of the saved key list,
            // so SdkConsents is always created, possibly empty.
            var cleanKeyArrSDK = keyArrSDK.Where(k => k.Contains(ProfileStorageKeys.OT_SDK_LIST)).ToList();

            otConsentModel.SdkConsents = new Dictionary<string, int>();
            foreach (var item in cleanKeyArrSDK)
            {
                if (record.ContainsKey(item))
                {
                    var itemArr = item.Replace(ProfileStorageKeys.OT_SDK_LIST, "");
                    // Both the SDK-list marker and the int suffix are cut from the key to give the
                    // dictionary key.
                    itemArr = itemArr.Replace(ProfileStorageKeys.INT_VALUE, "");
                    var itemInt = record[item].ToObject<int>();
                    otConsentModel.SdkConsents.Add(itemArr, itemInt);
                }
            }
            return otConsentModel;
        }
        
        internal static string GetEncodedOTString(OTConsentModel oTConsentModel) 
        {
            string serializedOTConstentString = JsonConvert.SerializeObject(oTConsentModel);
            return Base64EncodeDecoder.Base64Encode(serializedOTConstentString);
        }

        static List<string> FixString(string[] stringArr)
        {
            var consentList = new List<string>();
            foreach (var item in stringArr)
            {
                string itemToAdd = item.Replace("\"", "");
                itemToAdd = itemToAdd.Replace("[", "");
                itemToAdd = itemToAdd.Replace("]", "");
                consentList.Add(itemToAdd);
            }
            return consentList;
        }
    }
}
