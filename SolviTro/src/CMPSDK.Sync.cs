using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Microsoft.Maui.Networking;
using static System.Net.Mime.MediaTypeNames;
#if __ANDROID__ || __IOS__
using Application = Microsoft.Maui.Controls.Application;
#endif

namespace SolviTro
{
    public partial class CMPSDK
    {
        #region Private Methods

        internal void processSyncRules()
        {
            if (m_serverData.Properties().Select(p => p.Name).ToList().Contains("profile"))
            {
                JObject? fullProfile = m_serverData["profile"].ToObject<JObject>();
                JObject? sync = fullProfile["sync"]?.ToObject<JObject>();
                if (sync != null && sync.Properties().Select(p => p.Name).ToList().Contains("preferences"))
                {
                    JArray preferences = sync["preferences"].ToObject<JArray>();

                    if (preferences.Count > 0)
                    {
                        JArray savedConsentKeys = new JArray();
                    
                        if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
                        {
                            savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
                        }

                        JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                        JObject domainData = culture.GetValue("DomainData").ToObject<JObject>();
                        JArray dataGroups = domainData.GetValue("Groups").ToObject<JArray>();

                        foreach (JObject pref in preferences)
                        {
                            bool updatedAfterSync = (bool)pref["updatedAfterSync"];

                            if (updatedAfterSync)
                            {
                                string purposeId = pref["id"].ToString();
                                string transactionType = pref["status"].ToString();

                                if (transactionType == "ACTIVE" || transactionType == "WITHDRAWN" || transactionType == "OPT_OUT")
                                {
                                    string groupId = getOptanonGroupIdFromPurposeID(purposeId, dataGroups);

                                    if (groupId.Length > 0)
                                    {
                                        string newPreferenceKey = "SolviTro_" + groupId;

                                        Preferences.Set(newPreferenceKey, (transactionType == "ACTIVE") ? 1 : 0);

                                        if (!savedConsentKeys.Contains(newPreferenceKey))
                                        {
                                            savedConsentKeys.Add(newPreferenceKey);
                                        }

                                        newPreferenceKey = "SolviTroReconsent_" + groupId;

                                        if (Preferences.ContainsKey(newPreferenceKey))
                                        {
                                            Preferences.Remove(newPreferenceKey);
                                        }
                                    }
                                }
                            }
                        }

                        JObject parentToggleState = sync["parentToggleState"].ToObject<JObject>();
                        Dictionary<string, string> parentToggleStateDictionary = parentToggleState.ToObject<Dictionary<string, string>>();

                        foreach(KeyValuePair<string, string> item in parentToggleStateDictionary)
                        {

                            string transactionType = item.Value;

                            if (transactionType == "ACTIVE" || transactionType == "WITHDRAWN" || transactionType == "OPT_OUT")
                            {
                                string purposeId = item.Key;
                                string newPreferenceKey = "SolviTro_" + purposeId;

                                Preferences.Set(newPreferenceKey, (transactionType == "ACTIVE") ? 1 : 0);

                                if (!savedConsentKeys.Contains(newPreferenceKey))
                                {
                                    savedConsentKeys.Add(newPreferenceKey);
                                }
                            }
                        }

                        if (sync.Properties().Select(p => p.Name).ToList().Contains("eTag"))
                        {
                            string ETag = sync["eTag"].ToString();
                            Preferences.Set("SolviTro_ProfileSyncETag", ETag);
                        }

                        JObject fetch = fullProfile["fetch"].ToObject<JObject>();
                        JObject dataElements = fetch["dataElements"].ToObject<JObject>();
                        if (dataElements.Properties().Select(p => p.Name).ToList().Contains("InteractionType"))
                        {
                            string interactionType = dataElements["InteractionType"].ToString();
                            Preferences.Set("SolviTro_lastInteraction", interactionType);
                        }

                        var syncGroups = fetch["syncGroups"]?.ToObject<Dictionary<string, object>>();
                        var firstValue = syncGroups?.FirstOrDefault().Value;

                        if (firstValue != null)
                        {
                            var data = (JObject)firstValue;
                            if (data.Properties().Select(p => p.Name).ToList().Contains("tcStringV2Decoded"))
                            {
                                var decodeData = data["tcStringV2Decoded"].ToObject<JObject>();
                                var filterKeys = decodeData.Properties().Select(p => p.Name).ToList();

                                if (filterKeys.Contains("cmpId")) Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkId.GetRawValue(), decodeData["cmpId"].ToObject<int>());
                                if (filterKeys.Contains("cmpVersion")) Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkVersion.GetRawValue(), decodeData["cmpVersion"].ToObject<int>());
                                if (filterKeys.Contains("gdprApplies")) Preferences.Set(CommonTCFKeys.iabTcf2GdprApplies.GetRawValue(), decodeData["gdprApplies"].ToObject<bool>());
                                if (filterKeys.Contains("tcfPolicyVersion")) Preferences.Set(CommonTCFKeys.iabTcf2PolicyVersion.GetRawValue(), decodeData["tcfPolicyVersion"].ToObject<int>());
                                if (filterKeys.Contains("tcString")) Preferences.Set(CommonTCFKeys.iabTcf2TCString.GetRawValue(), decodeData["tcString"].ToString());

                                if (filterKeys.Contains("useNonStandardStacks"))
                                {
                                    string key = iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) ? CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue() : CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue();
                                    Preferences.Set(key, decodeData["useNonStandardStacks"].ToObject<bool>());
                                }
                                if (filterKeys.Contains("purposeOneTreatment")) Preferences.Set(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetRawValue(), decodeData["purposeOneTreatment"].ToObject<bool>());
                                if (filterKeys.Contains("publisherCC")) Preferences.Set(CommonTCFKeys.iabTcf2PublisherCC.GetRawValue(), decodeData["publisherCC"].ToString());
                                if (filterKeys.Contains("specialFeatureOptins")) Preferences.Set(CommonTCFKeys.iabTcf2SpecialFeaturesOptIns.GetRawValue(), decodeData["specialFeatureOptins"].ToString());

                                if (filterKeys.Contains("purpose"))
                                {
                                    var purpose = decodeData["purpose"].ToObject<JObject>();
                                    var filterPurposeKeys = purpose.Properties().Select(p => p.Name).ToList();

                                    if (filterPurposeKeys.Contains("consents")) Preferences.Set(CommonTCFKeys.iabTcf2PurposeConsents.GetRawValue(), purpose["consents"].ToString());

                                    if (filterPurposeKeys.Contains("legitimateInterests"))
                                    {
                                        string liPurposeString = purpose["legitimateInterests"].ToString();                                        
                                        Preferences.Set(CommonTCFKeys.iabTcf2PurposeLegitimateInterests.GetRawValue(), liPurposeString);
                                        JArray slData = m_serverData["culture"]["DomainData"]["Groups"].ToObject<JArray>();
                                        string groupPrefix = iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) ? "IAB2V2_" : "IABV2_";

                                        foreach (JObject item in slData)
                                        {
                                            string gStatus = item["Status"].ToString().ToLower();
                                            string isIabType = item.GetValue("IsIabPurpose").ToString();
                                            bool isIabTypeBool = Convert.ToBoolean(isIabType);

                                            if (item.ContainsKey("HasLegIntOptOut") && item.GetValue("HasLegIntOptOut").ToObject<bool>() && isIabTypeBool && item.GetValue("Type").ToString().Equals(groupPrefix + "PURPOSE"))
                                            {
                                                int position = (int.Parse(item["CustomGroupId"].ToString().Replace(groupPrefix, "")) - 1);
                                                string newCGPrefrefenceKey = "SolviTro_LI_" + item["CustomGroupId"]?.ToString();

                                                if (!savedConsentKeys.Contains(newCGPrefrefenceKey))
                                                {
                                                    savedConsentKeys.Add(newCGPrefrefenceKey);
                                                }

                                                if (!gStatus.ToLower().Equals("always active"))
                                                {
                                                    if (position < liPurposeString.Length)
                                                    {
                                                        int transactionType = (liPurposeString[position] == '1') ? 1 : 0;
                                                        Preferences.Set(newCGPrefrefenceKey, transactionType);
                                                    }
                                                    else Preferences.Set(newCGPrefrefenceKey, 0);
                                                }

                                                string newCGReconsentPrefrefenceKey = "SolviTroReconsentLI_" + item["CustomGroupId"]?.ToString();

                                                if (Preferences.ContainsKey(newCGReconsentPrefrefenceKey))
                                                {
                                                    Preferences.Remove(newCGReconsentPrefrefenceKey);
                                                }
                                            }
                                        }
                                    }
                                }

                                if (filterKeys.Contains("vendor"))
                                {
                                    var vendor = decodeData["vendor"].ToObject<JObject>();
                                    var filterVendorKeys = vendor.Properties().Select(p => p.Name).ToList();

                                    if (filterVendorKeys.Contains("consents")) Preferences.Set(CommonTCFKeys.iabTcf2VendorConsents.GetRawValue(), vendor["consents"].ToString());
                                    if (filterVendorKeys.Contains("legitimateInterests")) Preferences.Set(CommonTCFKeys.iabTcf2VendorLegitimateInterests.GetRawValue(), vendor["legitimateInterests"].ToString());
                                }

                                if (filterKeys.Contains("publisher"))
                                {
                                    var publisher = decodeData["publisher"].ToObject<JObject>();
                                    var filterPublisherKeys = publisher.Properties().Select(p => p.Name).ToList();

                                    if (filterPublisherKeys.Contains("consents")) Preferences.Set(CommonTCFKeys.iabTcf2PublisherConsent.GetRawValue(), publisher["consents"].ToString());
                                    if (filterPublisherKeys.Contains("legitimateInterests")) Preferences.Set(CommonTCFKeys.iabTcf2PublisherLegitimateInterests.GetRawValue(), publisher["legitimateInterests"].ToString());

                                    var customPurpose = publisher["customPurpose"].ToObject<JObject>();
                                    var filterCustomPurposeKeys = customPurpose.Properties().Select(p => p.Name).ToList();

                                    if (filterCustomPurposeKeys.Contains("consents")) Preferences.Set(CommonTCFKeys.iabTcf2PublisherCustomPurposesConsents.GetRawValue(), customPurpose["consents"].ToString());
                                    if (filterCustomPurposeKeys.Contains("legitimateInterests")) Preferences.Set(CommonTCFKeys.iabTcf2PublisherCustomPurposesLegitimateInterests.GetRawValue(), customPurpose["legitimateInterests"].ToString());
                                }
                            }
                        }

                        Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeys.ToString(Formatting.None));

                        if (allPurposesUpdatedAfterSync())
                        {
                            m_lastConsentDate = DateTime.UtcNow.Ticks.ToString();
                            Preferences.Set("SolviTro_lastConsentDate", m_lastConsentDate);
                        }

                        string lastReconsentDate = domainData["LastReconsentDate"].ToString();
                        Preferences.Set("SolviTro_LastReconsentDate", lastReconsentDate);
                    }
                }
            }
        }


        internal void processVendorSyncRules()
        {
            if (m_serverData.Properties().Select(p => p.Name).ToList().Contains("profile"))
            {
                List<string> purposesArray = new List<string>();
                JObject fullProfile = m_serverData["profile"].ToObject<JObject>();
                JObject fetch = fullProfile["fetch"]?.ToObject<JObject>();

                if (fetch != null && fetch.ContainsKey("syncGroups"))
                {
                    var syncGroups = fetch["syncGroups"]?.ToObject<Dictionary<string, object>>();
                
                    if (syncGroups != null)
                    {
                        var firstValue = syncGroups != null ? syncGroups.FirstOrDefault().Value : null;

                        if (firstValue != null)
                        {
                            var data = (JObject)firstValue;
                            if (data.Properties().Select(p => p.Name).ToList().Contains("gacString"))
                            {
                                var gacString = data["gacString"].ToString()?.Replace("1~", "");
                                purposesArray = gacString.Split('.').ToList();
                            }

                            JArray vendors = m_vendorListUIData?["vendors"]?.ToObject<JArray>();

                            if (vendors != null)
                            {
                                List<JToken> vendorsToProcess = vendors
                                .Where(v => v["shouldShowVendor"].ToObject<bool>()).ToList();

                                if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2VendorConsents.GetRawValue()))
                                {
                                    string iabVendorConsents = Preferences.Get(CommonTCFKeys.iabTcf2VendorConsents.GetRawValue(), (string?)null);
                                    foreach (JToken vendor in vendorsToProcess)
                                    {
                                        if (!vendor["isGoogleVendor"].ToObject<bool>() && vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                                        { 
                                            int index = vendor["id"].ToObject<int>() - 1;
                                            if (index < iabVendorConsents.Length)
                                                vendor["vendorConsentToggleIsOn"] = (iabVendorConsents[index] == '1') ? true : false;
                                            else vendor["vendorConsentToggleIsOn"] = 0;
                                        }

                                        else if (vendor["isGoogleVendor"].ToObject<bool>())
                                        {
                                            string vendorId = vendor["id"].ToString();
                                            vendor["vendorConsentToggleIsOn"] = (purposesArray.Contains(vendorId)) ? 1 : 0;
                                        }
                                    }
                                }

                                if (Preferences.ContainsKey(CommonTCFKeys.iabTcf2VendorLegitimateInterests.GetRawValue()))
                                {
                                    string iabVendorLegitimateInterests = Preferences.Get(CommonTCFKeys.iabTcf2VendorLegitimateInterests.GetRawValue(), (string?)null);
                                    foreach (JToken vendor in vendorsToProcess)
                                    {
                                        if (!vendor["isGoogleVendor"].ToObject<bool>() && vendor["shouldShowLegitimateInterestToggleForVendor"].ToObject<bool>())
                                        {
                                            int index = vendor["id"].ToObject<int>() - 1;
                                            if (index < iabVendorLegitimateInterests.Length)
                                                vendor["vendorLegitimateInterestToggleIsOn"] = (iabVendorLegitimateInterests[index] == '1') ? true : false;
                                            else vendor["vendorLegitimateInterestToggleIsOn"] = 0;
                                        }
                                    }
                                }

                                m_vendorListUIData["vendors"] = vendors;
                                raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
                            }
                        }
                    }
                }
            }
        }

        internal void updateLastConsentDate()
        {
            m_lastConsentDate = DateTime.UtcNow.Ticks.ToString();
            Preferences.Set("SolviTro_lastConsentDate", m_lastConsentDate);
            writeCCPAStringToDisk();
        }

        internal bool didReconsentFrequencyDaysExpire()
        {
            if (m_lastConsentDate != null && m_lastConsentDate != string.Empty)
            {
                if (DomainData.Properties().Select(p => p.Name).ToList().Contains("ReconsentFrequencyDays"))
                {
                    int reconsentFrequencyDays = (int)DomainData["ReconsentFrequencyDays"];

                    DateTime lastDate = new DateTime(Int64.Parse(m_lastConsentDate));

                    double daysBetweenDates = (DateTime.UtcNow - lastDate).TotalDays;
                    if (daysBetweenDates > reconsentFrequencyDays)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool isCachedConsentPriorToReconsent()
        {
            if (DomainData.Properties().Select(p => p.Name).ToList().Contains("LastReconsentDate"))
            {
                string lastReconsentDateString = DomainData["LastReconsentDate"].ToString();
                if (lastReconsentDateString.Trim().Length > 0)
                {
                    string lastConsentDateTimeString = Preferences.Get("SolviTro_lastConsentDate", "0");
                    long lastConsentDateTimeMillis = Int64.Parse(lastConsentDateTimeString);
                    long lastReconsentDateTimeMillis = Int64.Parse(lastReconsentDateString);

                    DateTime lastConsentDate = new System.DateTime(lastConsentDateTimeMillis);
                    DateTime lastReconsentDate2 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)
                        .AddMilliseconds(lastReconsentDateTimeMillis);

                    return lastConsentDate < lastReconsentDate2;
                }
            }

            return false;
        }
        #endregion Private methods


        #region Internal methods

        internal bool isAnonymousDS(string dsid)
        {
            string key = "SolviTro_UID_isAnonymous_" + dsid;
            return Preferences.ContainsKey(key);
        }


        internal bool isIABPurpose(string categoryId)
        {
            JToken? purposeToken = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]").FirstOrDefault();

            if (purposeToken != null)
            {
                bool isIABPurpose = Convert.ToBoolean(purposeToken["IsIabPurpose"]);
                return isIABPurpose;
            }
            return false;
        }

        public async void processSendQueue()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                if (Preferences.ContainsKey("SolviTro_SendQueue"))
                {
                    JArray sendQueue = JArray.Parse(Preferences.Get("SolviTro_SendQueue", "[]"));

                    if (sendQueue.Count > 0)
                    {
                        bool isConsentLoggingEnabled = DomainData["IsConsentLoggingEnabled"].ToObject<bool>();

                        if (!isConsentLoggingEnabled)
                        {
                            removeItemFromSendQueue(0);
                            return;
                        }

                        JArray purposesArray = JArray.Parse(sendQueue.First.ToString());
                        removeItemFromSendQueue(0);

                        var uploadTask = uploadConsentToCMP(purposesArray);
                        UploadToCMPCallbackPayload result = await uploadTask;

                        if (result.hasException)
                        {
                            transmissionErrorCount += 1;
                            if (transmissionErrorCount <= 10)
                            {
                                SolviTroEventArgs args = new SolviTroEventArgs();
                                args.eventName = SolviTroEvent.EventNamesEnum.cmp_gotErrorButWillRetry;
                                args.hasException = true;
                                args.exception = result.exception;
                                args.eventPropertybag = new JObject();
                                args.eventPropertybag["payload"] = purposesArray;
                                SolviTroEventsSubscription?.Invoke(this, args);
                                addItemToSendQueue(purposesArray, true);
                            }
                            else
                            {
                                SolviTroEventArgs args = new SolviTroEventArgs();
                                args.eventName = SolviTroEvent.EventNamesEnum.cmp_unrecoverableError;
                                args.hasException = true;
                                args.exception = result.exception;
                                args.eventPropertybag = new JObject();
                                args.eventPropertybag["payload"] = purposesArray;
                                SolviTroEventsSubscription?.Invoke(this, args);
                            }
                        }
                        else
                        {
                            transmissionErrorCount = 0;
                            Preferences.Set("SolviTro_HasUploadedConsents", true);
                            hasSavedConsentsReceipt = true;
                            SolviTroEventArgs args = new SolviTroEventArgs();
                            args.eventName = SolviTroEvent.EventNamesEnum.cmp_uploadReceiptAvail;
                            args.eventPropertybag = result.serverResponse;
                            SolviTroEventsSubscription?.Invoke(this, args);
                        }
                    }
                }
            }
        }

        internal void enQueueItemsToSendToServer(Hashtable itemsInSaveQueue, bool skipSend = false)
        {
            JArray tosendItems = new JArray();
            JArray savedConsentKeys = new JArray();

            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (string key in itemsInSaveQueue.Keys)
            {
                string newKey = "SolviTro_" + key;
                Preferences.Set(newKey, (bool)itemsInSaveQueue[key] ? 1 : 0);
                if (!savedConsentKeys.Contains(newKey))
                {
                    savedConsentKeys.Add(newKey);
                }

                var groups = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + key + "')]");

                foreach (JObject item in groups)
                {
                    JObject purposeEntry = new JObject();
                    purposeEntry["Id"] = item["PurposeId"];

                    if (purposeEntry["Id"].ToString().Trim().Length > 0)
                    {
                        purposeEntry["TransactionType"] = ((bool)itemsInSaveQueue[key]) ? "CONFIRMED" : "OPT_OUT";
                        tosendItems.Add(purposeEntry);
                    }
                }
                    
            }

            if (tosendItems.Count > 0)
            {
                if (!skipSend)
                {
                    addItemToSendQueue(tosendItems, false);
                }
            }

            Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeys.ToString(Formatting.None));
        }

        internal void addItemToSendQueue(JArray purposesArray, bool isRedo)
        {
            JArray sendQueue = new JArray();
            if (Preferences.ContainsKey("SolviTro_SendQueue"))
            {
                sendQueue = JArray.Parse(Preferences.Get("SolviTro_SendQueue", ""));
            }

            if (isRedo)
            {
                sendQueue.Insert(0, purposesArray.ToString(Formatting.None));
            }
            else
            {
                sendQueue.Add(purposesArray.ToString(Formatting.None));
            }

            Preferences.Set("SolviTro_SendQueue", sendQueue.ToString(Formatting.None));

            if (!isRedo)
            {
                processSendQueue();
            }
        }

        internal void removeItemFromSendQueue(int index)
        {
            try
            {
                JArray sendQueue = new JArray();
                if (Preferences.ContainsKey("SolviTro_SendQueue"))
                {
                    sendQueue = JArray.Parse(Preferences.Get("SolviTro_SendQueue", ""));
                    sendQueue.RemoveAt(index);
                }
                Preferences.Set("SolviTro_SendQueue", sendQueue.ToString(Formatting.None));
            }
            catch (Exception ex)
            {
                TELDANIX_logger("removeItemFromSendQueue error -> " + ex.ToString());
            }
        }

        internal void saveLIQueueToDisk(Hashtable itemsInLISaveQueue)
        {
            JArray savedConsentKeys = new JArray();
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (string key in itemsInLISaveQueue.Keys)
            {
                string newKey = "SolviTro_LI_" + key;
                Preferences.Set(newKey, (bool)itemsInLISaveQueue[key] ? 1 : 0);
                if (!savedConsentKeys.Contains(newKey))
                {
                    savedConsentKeys.Add(newKey);
                }
            }

            Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeys.ToString(Formatting.None));
        }

        internal string getConsentLoggingIdentifier(bool autoCreate = true)
        {
            if (!Preferences.ContainsKey("SolviTro_ConsentLoggingIdentifier"))
            {
                if (autoCreate)
                {
                    var uuid = Guid.NewGuid().ToString();
                    Preferences.Set("SolviTro_ConsentLoggingIdentifier", uuid);
                    Preferences.Set("SolviTro_UID_isAnonymous_" + uuid, true);
                }
            }
            return Preferences.Get("SolviTro_ConsentLoggingIdentifier", "");
        }
        #endregion internal methods
    }
}
