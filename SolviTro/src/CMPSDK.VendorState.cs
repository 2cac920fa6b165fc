/*
 * Builds vendor and purpose consent state from server JSON and from pending save-queue hashtables.
 * applyRestrictions edits a vendor map in place from publisher restrictions. The getUnsaved* and
 * getCurrent*StateForUI methods return vendor-id maps in which queued values override values from
 * m_vendorListUIData. The *ArrayForTCF methods walk the "culture" → "DomainData" → "Groups" array
 * of m_serverData, or the vendors of dataForVendorList, to collect the numeric ids of consented
 * purposes, legitimate-interest purposes, special features and vendors. Small helpers find groups
 * by id, measure elapsed time and read the profile sync flag, which sets bannerDisplayReasonCode
 * when it is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Linq;

namespace SolviTro
{
    public partial class CMPSDK {

        /// <summary>
        /// Reads domainData["publisher"]["restrictions"] and returns with no change if either level
        /// is missing. Each restriction key that parses as an integer is a purpose id, and its
        /// value maps vendor ids to a restriction type. Type 1 appends the purpose id to that
        /// vendor's "purposes" and type 2 appends it to "legIntPurposes". Any other type is
        /// ignored. For example, {"3": {"12": 2}} appends 3 to vendors["12"]["legIntPurposes"].
        /// </summary>
        internal void applyRestrictions(JObject domainData, ref JObject vendors)
        {
            JObject publishers = domainData.GetValue("publisher")?.ToObject<JObject>();
            if (publishers == null) return;
            JObject restrictions = publishers.GetValue("restrictions")?.ToObject<JObject>();
            if (restrictions == null) return;

            foreach (var restriction in restrictions)
            {
                int restriction_key;
                // Keys that are not integers are skipped entirely, so only numeric purpose keys
                // can change vendors.
                bool key_is_purpose = Int32.TryParse(restriction.Key, out restriction_key);
                if (key_is_purpose)
                {
                    Dictionary<string, int> restrictionsPerPurpose = restrictions.GetValue(restriction.Key).ToObject<Dictionary<string, int>>();
                    foreach (var (key, v) in restrictionsPerPurpose)
                    {
                        // A restriction naming a vendor that is absent from the map is ignored
                        // rather than creating an entry.
                        if (vendors[key] == null) {
                            continue;
                        }
                        JObject curVendor = vendors[key].ToObject<JObject>();
                        switch (v)
                        {
                            case 1:
                                // The extended array is assigned back to vendors[key], so the
                                // change is stored on the vendor entry that the caller sees
                                // through the ref parameter.
                                JArray purposesArray = curVendor["purposes"].ToObject<JArray>();
                                purposesArray.Add(restriction_key);
                                vendors[key]["purposes"] = purposesArray;
                                break;
                            case 2:
                                JArray legIntArray = curVendor["legIntPurposes"].ToObject<JArray>();
                                legIntArray.Add(restriction_key);
                                vendors[key]["legIntPurposes"] = legIntArray;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges the two save queues into one object keyed by vendor id, of the form {"consent":
        /// bool, "li": bool}. A vendor queued in only one table gets only that key. Both hashtables
        /// must hold bool values, because each value is cast directly.
        /// </summary>
        public JObject getUnsavedVendorListChanges()
        {
            var finalHash = new JObject();

            Hashtable gSaveQueueVendorConsent = saveQueueVendorConsent;
            Hashtable gSaveQueueVendorLegitimateInterest = saveQueueVendorLegitimateInterest;

            foreach (string vendorID in gSaveQueueVendorConsent.Keys)
            {
                if (!finalHash.ContainsKey(vendorID))
                {
                    finalHash[vendorID] = new JObject();
                }
                finalHash[vendorID]["consent"] = (bool)gSaveQueueVendorConsent[vendorID];
            }

            foreach (string vendorID in gSaveQueueVendorLegitimateInterest.Keys)
            {
                if (!finalHash.ContainsKey(vendorID))
                {
                    finalHash[vendorID] = new JObject();
                }
                finalHash[vendorID]["li"] = (bool)gSaveQueueVendorLegitimateInterest[vendorID];
            }

            return finalHash;
        }


        /// <summary>
        /// Google-vendor counterpart of getUnsavedVendorListChanges. It reads only the consent
        /// queue, so each entry carries only "consent".
        /// </summary>
        public JObject getUnsavedGoogleVendorListChanges()
        {
            var finalHash = new JObject();

            Hashtable gSaveQueueGoogleVendorConsent = saveQueueGoogleVendorConsent;

            foreach(string vendorID in gSaveQueueGoogleVendorConsent.Keys)
            {
                if (!finalHash.ContainsKey(vendorID))
                {
                    finalHash[vendorID] = new JObject();
                }
                finalHash[vendorID]["consent"] = (bool)gSaveQueueGoogleVendorConsent[vendorID];
            }

            return finalHash;
        }

        /// <summary>
        /// Raises cmp_groupsDataChanged to subscribers. When no handler is attached, the
        /// null-conditional Invoke does nothing.
        /// </summary>
        public void sendSdkChangesEvent()
        {
            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);
        }
        /// <summary>
        /// Starts from the UI vendor list and then overlays both save queues, so a queued value
        /// wins over the toggle state. For example, if the UI shows vendor 5 with consent on and
        /// the consent queue holds 5 = false, the result has {"5": {"consent": false, "li": &lt;UI
        /// value&gt;}}. If m_vendorListUIData is null, an empty array is used and only the queued
        /// values appear.
        /// </summary>
        public JObject getCurrentVendorStateForUI()
        {
            var tempHash = new JObject();
            var vendors = (JArray)m_vendorListUIData?["vendors"] ?? new JArray();
            foreach (JObject vendor in vendors)
            {
                var id = vendor["id"].ToString();
                var isGoogleVendor = vendor["isGoogleVendor"].ToObject<Boolean>();
                var shouldShowVendor = vendor["shouldShowVendor"].ToObject<Boolean>();
                var shouldShowConsentToggle = vendor["shouldShowConsentToggleForVendor"].ToObject<Boolean>();

                // Only non-Google vendors that are shown and have a consent toggle are seeded from
                // the UI. Queued ids are added below whether or not they pass this filter.
                if (!isGoogleVendor && shouldShowVendor != false && shouldShowConsentToggle)
                {
                    if(!tempHash.ContainsKey(id)){
                        tempHash[id] = new JObject();
                    }
                    tempHash[id]["consent"] = vendor["vendorConsentToggleIsOn"].ToObject<Boolean>();
                    tempHash[id]["li"] = vendor["vendorLegitimateInterestToggleIsOn"].ToObject<Boolean>();
                }
            }

            Hashtable gSaveQueueVendorConsent = saveQueueVendorConsent;
            Hashtable gSaveQueueVendorLegitimateInterest = saveQueueVendorLegitimateInterest;

            foreach (string vendorID in gSaveQueueVendorConsent.Keys)
            {
                if (!tempHash.ContainsKey(vendorID))
                {
                    tempHash[vendorID] = new JObject();
                }
                tempHash[vendorID]["consent"] = (bool)gSaveQueueVendorConsent[vendorID];
            }

            foreach (string vendorID in gSaveQueueVendorLegitimateInterest.Keys)
            {
                if (!tempHash.ContainsKey(vendorID))
                {
                    tempHash[vendorID] = new JObject();
                }
                tempHash[vendorID]["li"] = (bool)gSaveQueueVendorLegitimateInterest[vendorID];
            }

            return tempHash;
        }

        /// <summary>
        /// Google-vendor counterpart of getCurrentVendorStateForUI. It keeps only vendors with
        /// isGoogleVendor true, records only "consent", and lets the Google consent queue override
        /// those values.
        /// </summary>
        public JObject getCurrentGoogleVendorStateForUI() {
            var tempHash = new JObject();
            var vendors = (JArray)m_vendorListUIData?["vendors"] ?? new JArray();

            foreach (JObject vendor in vendors)
            {
                var id = vendor["id"].ToString();
                var isGoogleVendor = vendor["isGoogleVendor"].ToObject<Boolean>();
                var shouldShowVendor = vendor["shouldShowVendor"].ToObject<Boolean>();
                var shouldShowConsentToggle = vendor["shouldShowConsentToggleForVendor"].ToObject<Boolean>();

                if (isGoogleVendor && shouldShowVendor != false && shouldShowConsentToggle)
                {
                    if (!tempHash.ContainsKey(id))
                    {
                        tempHash[id] = new JObject();
                    }
                    tempHash[id]["consent"] = vendor["vendorConsentToggleIsOn"].ToObject<Boolean>();
                }
            }


            Hashtable gSaveQueueGoogleVendorConsent = saveQueueGoogleVendorConsent;

            foreach (string vendorID in gSaveQueueGoogleVendorConsent.Keys)
            {
                if(!tempHash.ContainsKey(vendorID))
                {
                    tempHash[vendorID] = new JObject();
                }
                tempHash[vendorID]["consent"] = (bool)gSaveQueueGoogleVendorConsent[vendorID];
            }

            return tempHash;

        }

        /// <summary>
        /// Collects the purpose numbers that have consent, for groups flagged IsIabPurpose whose
        /// Type equals either of the two purpose type strings. A group counts only when
        /// getConsentStatusForCategory returns exactly 1. The number is the last '_'-separated part
        /// of CustomGroupId, so an id ending in "_4" yields 4. int.Parse throws if that part is not
        /// numeric.
        /// </summary>
        internal JArray getConsentPurposesArrayForTCF()
        {
            var purposesArray = new JArray();
            var culture = m_serverData.GetValue("culture").ToObject<JObject>();
            var domainData = culture.GetValue("DomainData").ToObject<JObject>();
            JArray groupsArray = domainData.GetValue("Groups").ToObject<JArray>();            

            foreach (var groupObject in groupsArray)
            {
                if (groupObject["IsIabPurpose"].ToObject<bool>())
                {
                    if (((string)groupObject["Type"]).Equals(StringExtensions.getCustomGroupIdForPurpose(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2WithoutV)) || ((string)groupObject["Type"]).Equals(StringExtensions.getCustomGroupIdForPurpose(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2)))
                    {
                        string optanonGroupId = (string)groupObject["CustomGroupId"];
                        int status = getConsentStatusForCategory(optanonGroupId);
                        if (status == 1)
                        {
                            string[] optanonGroup = optanonGroupId.Split('_');
                            purposesArray.Add(int.Parse(optanonGroup.Last().Trim()));
                        }
                    }
                }
            }

            return purposesArray;
        }

        /// <summary>
        /// Legitimate-interest counterpart of getConsentPurposesArrayForTCF. It returns an empty
        /// array when ShouldPAllowLI is false. Otherwise it keeps groups for which
        /// getConsentStatusForCategoryLegitimateInterest returns true.
        /// </summary>
        internal JArray getConsentLIArrayForTCF()
        {
            var purposesArray = new JArray();
            if(ShouldPAllowLI)
            {
                var culture = m_serverData.GetValue("culture").ToObject<JObject>();
                var domainData = culture.GetValue("DomainData").ToObject<JObject>();
                JArray groupsArray = domainData.GetValue("Groups").ToObject<JArray>();

                foreach (var groupObject in groupsArray)
                {
                    if (groupObject["IsIabPurpose"].ToObject<bool>())
                    {
                        if (((string)groupObject["Type"]).Equals(StringExtensions.getCustomGroupIdForPurpose(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2WithoutV)) || ((string)groupObject["Type"]).Equals(StringExtensions.getCustomGroupIdForPurpose(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2)))
                        {
                            string optanonGroupId = (string)groupObject["CustomGroupId"];
                            Boolean status = getConsentStatusForCategoryLegitimateInterest(optanonGroupId);
                            if (status)
                            {
                                string[] optanonGroup = optanonGroupId.Split('_');
                                purposesArray.Add(int.Parse(optanonGroup.Last().Trim()));
                            }
                        }
                    }
                }
            }
            return purposesArray;
        }

        /// <summary>
        /// Collects special-feature numbers that have consent, using the same id parsing and status
        /// check as the purpose array.
        /// </summary>
        internal JArray getSpecialFeatureArrayForTCF() {
            var purposesArray = new JArray();
            var culture = m_serverData.GetValue("culture").ToObject<JObject>();
            var domainData = culture.GetValue("DomainData").ToObject<JObject>();
            JArray groupsArray = domainData.GetValue("Groups").ToObject<JArray>();            

            foreach (var groupObject in groupsArray)
            {
                if (groupObject["IsIabPurpose"].ToObject<bool>())
                {
                    // The Type string depends only on iabType, not on the group. The V2_2
                    // special-feature type is used when iabType equals the V2_2 prefix, and the
                    // V2WithoutV type is used in every other case.
                    string specialFeaturesType = iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) ? StringExtensions.getCustomGroupIdForSPLFeature(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) : StringExtensions.getCustomGroupIdForSPLFeature(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2WithoutV);

                    if (((String)groupObject["Type"]).Equals(specialFeaturesType))
                    {
                        string optanonGroupId = (string)groupObject["CustomGroupId"];
                        int status = getConsentStatusForCategory(optanonGroupId);
                        if (status == 1)
                        {
                            string[] optanonGroup = optanonGroupId.Split('_');
                            purposesArray.Add(int.Parse(optanonGroup.Last().Trim()));
                        }
                    }
                }
            }

            return purposesArray;
        }

        /// <summary>
        /// Reads dataForVendorList rather than the UI data. It returns the integer ids of
        /// non-Google vendors whose consent toggle is both shown and on. Vendor ids must parse as
        /// int.
        /// </summary>
        internal JArray getVendorConsentsArrayForTCF()
        {
            var vendorArray = new JArray();
            var vendorData = this.dataForVendorList["vendors"].ToObject<JArray>();

            foreach (var vendor in vendorData)
            {
                if(!vendor["isGoogleVendor"].ToObject<bool>())
                {
                    if(vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                    {
                        if(vendor["vendorConsentToggleIsOn"].ToObject<bool>())
                        {
                            var id = vendor["id"].ToString();
                            vendorArray.Add(int.Parse(id));
                        }
                    }
                }
            }
            return vendorArray;
        }

        /// <summary>
        /// Returns an empty array when ShouldPAllowLI is false. Otherwise a non-Google vendor is
        /// included when it is active and either is a special-purposes-only vendor or has its
        /// legitimate-interest toggle both shown and on.
        /// </summary>
        internal JArray getVendorLiArrayForTCF()
        {
            var vendorArray = new JArray();

            if(ShouldPAllowLI)
            {
                var vendorData = this.dataForVendorList["vendors"].ToObject<JArray>();
                var overriddenVendors = this.DomainData.GetValue("OverriddenVendors")?.ToObject<JObject>();

                foreach (var vendor in vendorData)
                {
                    if(!vendor["isGoogleVendor"].ToObject<bool>())
                    {
                        string id = vendor["id"].ToString();
                        JObject overiddenVendor = null;
                        // Vendors count as active unless DomainData["OverriddenVendors"][id] has
                        // an "active" value. An override entry without "active" leaves the default
                        // of true.
                        bool isVendorActive = true;
                        if(overriddenVendors != null && overriddenVendors.ContainsKey(id))
                        {
                            overiddenVendor = overriddenVendors[id].ToObject<JObject>();
                            if(overiddenVendor.ContainsKey("active"))
                            {
                                isVendorActive = overiddenVendor["active"].ToObject<bool>();
                            }
                        }

                        // A special-purposes-only vendor skips both toggle checks below. Such a
                        // vendor is listed whenever it is active, even if it has no
                        // legitimate-interest toggle.
                        bool isSpecialPurpose = isSpecialPurposesOnlyVendor((JObject)vendor, overiddenVendor);
                        if(isVendorActive && (isSpecialPurpose || vendor["shouldShowLegitimateInterestToggleForVendor"].ToObject<bool>()))
                        {
                            if(isSpecialPurpose || vendor["vendorLegitimateInterestToggleIsOn"].ToObject<bool>())
                            {
                                vendorArray.Add(int.Parse(id));
                            }
                        }
                    }
                }
            }
            return vendorArray;
        }

        /// <summary>
        /// Linear scan that returns the first group with isParent true whose OptanonGroupId equals
        /// the given id. It returns null when nothing matches. An empty group id never matches.
        /// </summary>
        internal JObject getParentRecordByParentId(string OptanonGroupId, JArray groupsArray) {

            foreach (JObject parent in groupsArray.Children())
            {
                if(parent.GetValue("isParent").ToObject<bool>())
                {
                    var id = parent.GetValue("OptanonGroupId").ToString();
                    if(id != null && id.Length > 0 && id.Equals(OptanonGroupId)) {
                        return parent;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Subtracts raw tick counts of DateTime.Now and sampleDate. The result is negative when
        /// sampleDate lies in the future.
        /// </summary>
        public TimeSpan getTimeElapsedFromDate(DateTime sampleDate)
        {
            long elapsedTicks = DateTime.Now.Ticks - sampleDate.Ticks;
            TimeSpan elapsedSpan = new TimeSpan(elapsedTicks);
            return elapsedSpan;
        }

        /// <summary>
        /// Returns the OptanonGroupId of the first group whose PurposeId matches purposeID,
        /// ignoring case through ToLower. If no group matches, it returns an empty string.
        /// </summary>
        internal string getOptanonGroupIdFromPurposeID(string purposeID, JArray groupsArray) {
            
            string groupID = "";
            string currendID = "";

            foreach (JObject group in groupsArray) 
            {
                if((group.Properties().Select(p => p.Name)).ToList().Contains("PurposeId")){
                    currendID = group["PurposeId"].ToString();
                    if(currendID.ToLower().Equals(purposeID.ToLower()))
                    {
                        // A matching group without OptanonGroupId does not stop the loop, so a
                        // later group with the same PurposeId can still supply the id.
                        if((group.Properties().Select(p => p.Name)).ToList().Contains("OptanonGroupId")) {
                            groupID = group["OptanonGroupId"].ToString();
                            break;
                        }
                    }
                }
            }
            
            return groupID;
        }

        /// <summary>
        /// Reads m_serverData["profile"]["sync"]["allPurposesUpdatedAfterSync"]. It returns false
        /// when any level of that path is missing, and in that case it leaves
        /// bannerDisplayReasonCode untouched.
        /// </summary>
        internal bool allPurposesUpdatedAfterSync()
        {
            var properties = (m_serverData.Properties().Select(p => p.Name)).ToList();
            if(properties.Contains("profile"))
            {
                var profile = (JObject)(m_serverData["profile"].ToObject<JObject>());
                var profileProperties = (profile.Properties().Select(p => p.Name)).ToList();
                if(profileProperties.Contains("sync"))
                {
                    var sync = (JObject)(profile["sync"].ToObject<JObject>());
                    var syncProperties = (sync.Properties().Select(p => p.Name)).ToList();
                    if(syncProperties.Contains("allPurposesUpdatedAfterSync"))
                    {
                        bool allUpdated = (Boolean)sync["allPurposesUpdatedAfterSync"];
                        // The reason code is set only when the flag is present and false, as a
                        // side effect before returning.
                        if(!allUpdated)
                        {
                            bannerDisplayReasonCode = 107;
                        }
                        return allUpdated;
                    }
                }
            }
            return false;
        }

    }
}
