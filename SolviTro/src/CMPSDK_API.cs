using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolviTro;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SolviTro
{
    public partial class CMPSDK
    {
        public int getConsentStatusForCategoryForReceipts(string categoryId)
        {
            JArray savedConsentGroups = (JArray)m_PreferenceCenterUIData["groups"];
            int statValue = 0;
            foreach (JObject groupObj in savedConsentGroups)
            {
                string customGroupId = groupObj["CustomGroupId"].ToString();
                if (categoryId == customGroupId)
                {
                    statValue = int.Parse(groupObj["uiControlState"].ToString());
                    break;
                }
            }
            return statValue;
        }

        public int getConsentStatusForCategory(string categoryId)
        {
            JObject culture = null;
            JObject domainData = null;
            JArray groups = null;
            string statusValue = null;

            // -1 = pending (open the banner or show PC data when user actions are present)
            // 0 = explicitly opt-out
            // 1 = opt-in
            int calculatedStat = -1;
            int userSelectionStat = -1;
            int stat;

            try
            {
                culture = m_serverData.GetValue("culture").ToObject<JObject>();
                domainData = culture.GetValue("DomainData").ToObject<JObject>();
                groups = domainData.GetValue("Groups").ToObject<JArray>();

                // LINQ can be used with JArray object: query syntax LINQ was not working but method syntax worked.
                JToken group = groups.Children().FirstOrDefault(g => g["CustomGroupId"]?.ToString().Equals(categoryId) ?? false);
                if (group == null) return -1;

                statusValue = group["Status"].ToString();
                bool userControlState = group["uiControlState"] != null && group["uiControlState"].ToObject<bool>();

                if ((statusValue.Equals("always active") || statusValue.Equals("active")) || userControlState)
                {
                    calculatedStat = 1;
                }
                else if (statusValue.Equals("inactive"))
                {
                    calculatedStat = 0;
                }

                // Check for Invalid case (return 0) otherwise try percolate options
                // HasConsentOptOut value is null for non IAB 
                if (!group["IsIabPurpose"].ToObject<bool>())
                {
                    // For standard category & toggle display status always active alwaysActive, We expect 0 or 1 value. 
                    // statValue = userSelection > calculatedStat > -1 if neither

                    if (statusValue.Equals("always active"))
                        return 1;
                }
                else if (!group["HasConsentOptOut"].ToObject<bool>())
                {
                    // IAB category without a consent toggle is the invalid case
                    return 0;
                }

                // Percolate (userSelection > calculatedStat > pending)
                //  Check if we have any preferences values from the user saved, this happen post submitting user actions,
                //  than we return it this way no need to do complex cross board sync or to open the banner to set and forget.   
                //  Otherwise return statValue that was calculated from parsing the json > statValue = "uiControlState"." 
                //  Alternatively return pending and wait for user actions and or make magic with cross board sync.
                string cacheKey = "SolviTro_" + categoryId;
                userSelectionStat = Preferences.Get(cacheKey, -1);
                if (userSelectionStat == -1 && calculatedStat != -1)
                {
                    stat = calculatedStat;
                }
                else
                {
                    stat = userSelectionStat;
                }

                return stat;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                culture = null;
                domainData = null;
                groups = null;
                statusValue = null;
            }
        }

        public bool getConsentStatusForCategoryLegitimateInterest(string categoryId)
        {
            JObject culture = null;
            JObject domainData = null;
            JArray groups = null;

            try
            {
                culture = m_serverData.GetValue("culture").ToObject<JObject>();
                domainData = culture.GetValue("DomainData").ToObject<JObject>();
                groups = domainData.GetValue("Groups").ToObject<JArray>();

                foreach (JObject group in groups.Children())
                {
                    string groupCustomGroupID = group.GetValue("CustomGroupId").ToString();
                    if (groupCustomGroupID != null && groupCustomGroupID.Equals(categoryId))
                    {
                        if (group.ContainsKey("HasLegIntOptOut"))
                        {
                            if (!group.GetValue("HasLegIntOptOut").ToObject<bool>())
                            {
                                return false; // LI appears to be false is not configurable
                            }
                        }
                    }
                }
                string cacheKey = "SolviTro_LI_" + categoryId;

                return Preferences.Get(cacheKey, 1) == 0 ? false : true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                culture = null;
                domainData = null;
                groups = null;
            }
        }

        // If value hasn't been set by user fallback to true, but also make sure we exclude any vendors that are not set to true in the server JSON record isGoogleVendor
        public bool getVendorLegitimateInterestStatus(JObject vendorRecord)
        {
            string vendorID = vendorRecord["id"].ToString();
            if (!vendorRecord["isGoogleVendor"].ToObject<bool>() || !shouldShowLegitimateInterestToggleForVendor(vendorRecord)) return false;

            if (m_vendorLIUserSelections.ContainsKey(vendorID))
            {
                return m_vendorLIUserSelections[vendorID].ToObject<bool>();
            }
            else 
            {
                return true; // Default when user interaction is not present
            }
        }

        // If value hasn't been set by user fallback to the opt-out model setting, but also make sure we exclude any vendors without a consent toggle
        public bool getVendorConsentStatus(JObject vendorRecord)
        {
            string vendorID = vendorRecord["id"].ToString();
            if (!shouldShowConsentToggleForVendor(vendorRecord)) return false;

            // Ensure that server data is available > false will apply when m_serverData is null
            if (m_serverData == null)
            {
                return false;
            }

            JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
            JObject domainData = culture.GetValue("DomainData").ToObject<JObject>();
            string vendorConsentModel = domainData["VendorConsentModel"]?.ToString();
            bool isOptOutSelected = (vendorConsentModel?.ToLower().Equals("opt-out") ?? false) ? true : false;

            if (m_vendorConsentUserSelections.ContainsKey(vendorID))
            {
                return m_vendorConsentUserSelections[vendorID].ToObject<bool>();
            }
            else
            {
                return isOptOutSelected; // Default when user interaction is not present 
            }
        }

        public bool shouldShowLegitimateInterestToggleForVendor(JObject vendorRecord)
        {
            bool showVendorConsentToggle = vendorRecord.ContainsKey("legIntPurposes") && vendorRecord["legIntPurposes"].ToObject<JArray>().Count > 0;

            if (m_serverData != null && showVendorConsentToggle != false)
            {
                string vendorID = vendorRecord["id"].ToString();
                JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                JObject domainData = culture.GetValue("DomainData").ToObject<JObject>();
                if (domainData.ContainsKey("OverriddenVendors"))
                {
                    JObject overriddenVendors = domainData.GetValue("OverriddenVendors").ToObject<JObject>();
                    if (overriddenVendors.ContainsKey(vendorID))
                    {
                        JObject overriddenVendor = overriddenVendors[vendorID].ToObject<JObject>();
                        if (overriddenVendor.ContainsKey("legInt"))
                        {
                            showVendorConsentToggle = overriddenVendor["legInt"].ToObject<bool>();
                        }
                    }
                }
            }
            return showVendorConsentToggle;
        }

        public bool shouldShowConsentToggleForVendor(JObject vendorRecord)
        {
            bool showVendorConsentToggle = vendorRecord.ContainsKey("purposes") && vendorRecord["purposes"].ToObject<JArray>().Count > 0;

            if (m_serverData != null && showVendorConsentToggle != false)
            {
                string vendorID = vendorRecord["id"].ToString();
                JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                JObject domainData = culture.GetValue("DomainData").ToObject<JObject>();
                if (domainData.ContainsKey("OverriddenVendors"))
                {
                    JObject overriddenVendors = domainData.GetValue("OverriddenVendors").ToObject<JObject>();
                    if (overriddenVendors.ContainsKey(vendorID))
                    {
                        JObject overriddenVendor = overriddenVendors[vendorID].ToObject<JObject>();
                        if (overriddenVendor.ContainsKey("consent"))
                        {
                            showVendorConsentToggle = overriddenVendor["consent"].ToObject<bool>();
                        }
                    }
                }
            }
            return showVendorConsentToggle;
        }

        public bool shouldShowVendor(JObject vendorRecord)
        {
            bool showVendorRow = m_serverData != null;

            if (m_serverData != null)
            {
                string vendorID = vendorRecord["id"].ToString();
                JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                JObject domainData = culture.GetValue("DomainData").ToObject<JObject>();
                if (domainData.ContainsKey("OverriddenVendors"))
                {
                    JObject overriddenVendors = domainData.GetValue("OverriddenVendors").ToObject<JObject>();
                    if (overriddenVendors.ContainsKey(vendorID))
                    {
                        JObject overriddenVendor = overriddenVendors[vendorID].ToObject<JObject>();
                        if (overriddenVendor.ContainsKey("active"))
                        {
                            showVendorRow = overriddenVendor["active"].ToObject<bool>();
                        }
                    }
                }              
            }

            return showVendorRow;
        }

        public JObject getAllSavedConsentValuesFromDisk()
        {
            JObject savedConsentObject = new JObject();

            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))  // assume false
            {
                JArray savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
                foreach (var record in savedConsentKeys)
                {
                    string savedConsentKey = (string)record;
                    try
                    {
                        savedConsentObject[savedConsentKey] = Preferences.Get(savedConsentKey,-1);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("cast"))
                        {
                            savedConsentObject[savedConsentKey] = Preferences.Get(savedConsentKey, "");
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }
            }

            return savedConsentObject;
        }

        /* TCFv2 STRING DEBUGGER */

        public JObject getAllTCFStringsFromLocalStorage()
        {
            return TCFv2Encoder.getAllTCFStringsFromLocalStorage();
        }

        /* TCFv2 SPEC SERVER DATA FOR VENDOR LIST API ENDPOINT  */

        public JObject getVendorPurposeByID(string pID)
        {
            JObject thePurpose = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("purposes"))
                {
                    JObject puposesObj = m_vendorList["purposes"].ToObject<JObject>();
                    if (puposesObj.ContainsKey(pID))
                    {
                        return puposesObj[pID].ToObject<JObject>();
                    }
                }
            }
            return thePurpose;
        }

        public JObject getVendorSpecialPurposeByID(string pID)
        {
            JObject thePurpose = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("specialPurposes"))
                {
                    JObject puposesObj = m_vendorList["specialPurposes"].ToObject<JObject>();
                    if (puposesObj.ContainsKey(pID))
                    {
                        return puposesObj[pID].ToObject<JObject>();
                    }
                }
            }
            return thePurpose;
        }

        public JObject getVendorFeatureByID(string pID)
        {
            JObject theFeature = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("features"))
                {
                    JObject featuresObj = m_vendorList["features"].ToObject<JObject>();
                    if (featuresObj.ContainsKey(pID))
                    {
                        return featuresObj[pID].ToObject<JObject>();
                    }
                }
            }
            return theFeature;
        }

        public JObject getVendorSpecialFeatureByID(string pID)
        {
            JObject theFeature = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("specialFeatures"))
                {
                    JObject featuresObj = m_vendorList["specialFeatures"].ToObject<JObject>();
                    if (featuresObj.ContainsKey(pID))
                    {
                        return featuresObj[pID].ToObject<JObject>();
                    }
                }
            }
            return theFeature;
        }

        public JArray getSavedConsentProfile()
        {
            JArray savedCustomGroups = new JArray();

            JArray savedConsentGroups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            bool pAllowLI = shouldPAllowLI();

            foreach (JObject group in savedConsentGroups)
            {
                JObject savedCustomGroup = new JObject();
                string customGroupId = group["CustomGroupId"].ToString();
                savedCustomGroup.Add("CustomGroupId", customGroupId);
                bool isIAB = group["IsIabPurpose"].ToObject<bool>();

                bool isAlwaysActive = group["Status"].ToString().ToLower().Equals("always active");
                if (isAlwaysActive)
                {
                    savedCustomGroup.Add("consent_status", "always active");
                }
                else
                {
                    int consentStat = getConsentStatusForCategoryForReceipts(customGroupId);
                    string consent_status_new = "inactive";
                    if (consentStat > -1)
                    {
                        consent_status_new = consentStat == 0 ? "inactive" : "active";
                    }
                    savedCustomGroup.Add("consent_status", consent_status_new);
                }

                // Corr Log to backend requires PurposeId but this only exists for IAB categories
                if (group.Properties().Select(p => p.Name).ToList().Contains("PurposeId") && group["PurposeId"].ToString().Trim().Length > 0)
                {
                    savedCustomGroup.Add("PurposeId", group["PurposeId"].ToString());
                }

                // Handle legitimate_interest_status
                if (pAllowLI)
                {
                    // User can opt-out when HasLegIntOptOut=true
                    // User cannot opt-out when HasLegIntOptOut=false
                    bool hasLIFeature = group["HasLegIntOptOut"].ToObject<bool>() && (!group["Type"].ToString().Equals("IAB2_STACK") && !group["Type"].ToString().Equals(StringExtensions.getCustomGroupIdForStack(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2)));

                    if (hasLIFeature)
                    {
                        bool legIntConsent = getConsentStatusForCategoryLegitimateInterest(customGroupId);
                        savedCustomGroup.Add("legitimate_interest_status", legIntConsent ? "active" : "inactive");
                    }
                }

                // Handle name
                savedCustomGroup.Add("GroupName", group["GroupName"]); // Not required by Server but is user friendly for checking data record 

                savedCustomGroups.Add(savedCustomGroup);
            }
            return savedCustomGroups;
        }

        public JObject getSavedGoogleVendorConsents()
        {
            if (m_vendorConsentUserSelectionsForGoogle != null) { 
                return m_vendorConsentUserSelectionsForGoogle; 
            } 
            else 
            {
                JObject vendorConsents = new JObject();
                if (File.Exists(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath))
                {
                    var json = File.ReadAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath);
                    m_vendorConsentUserSelectionsForGoogle = JObject.Parse(json);
                    vendorConsents = m_vendorConsentUserSelectionsForGoogle;
                }
                return vendorConsents;
            }
        }

        // for use when AllowLI is false > and we need to ensure we adhere to UI config on categories and user selections
        internal bool LIRejectAllDefaultFlow() { 

            if (m_serverData != null)
            {
                JObject cultureData = m_serverData.GetValue("culture").ToObject<JObject>();
                if (cultureData != null && cultureData.Properties().Select(p => p.Name).ToList().Contains("MobileData"))
                {
                    JObject mobileData = cultureData.GetValue("MobileData").ToObject<JObject>();
                    if (mobileData != null && mobileData.Properties().Select(p => p.Name).ToList().Contains("general"))
                    {
                        JObject generalData = mobileData.GetValue("general").ToObject<JObject>();
                        if (generalData != null && generalData.Properties().Select(p => p.Name).ToList().Contains("objectToLI"))
                        {
                            return generalData["objectToLI"].ToString() == "ObjectToLI";
                        }
                    }
                }
            }

            return true;
        }

        // for use when AllowLI is false > and ensure opt-out model + optanon-group-id=LI+ rule is active
        internal bool LIShouldRemainActiveWhenRejectAll()
        {
            string vendorConsentModel = DomainData["VendorConsentModel"]?.ToObject<string>() ?? string.Empty;

            return vendorConsentModel == "opt-out";
        }

        public JObject getAllSDKConsents()
        {
            JArray savedConsentGroups = m_serverData["culture"]["DomainData"]["Groups"].ToObject<JArray>();
            JObject retVal = new JObject();

            foreach (JObject group in savedConsentGroups)
            {
                JArray sdks = group["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject sdk in sdks)
                {
                    string sdkId = sdk["SdkId"].ToString();
                    bool value = sdk["uiControlState"].ToObject<bool>();
                    if (sdk.ContainsKey("unsaved_uiControlState"))
                    {
                        value = sdk["unsaved_uiControlState"].ToObject<bool>();
                    }

                    if (!sdk["showToggle"].ToObject<bool>() && !sdk["showAlwaysActive"].ToObject<bool>())
                    {
                        value = false;
                    }

                    retVal[sdkId] = value;
                }
            }

            return retVal;
        }

        public JObject getDsIdDetails()
        {
            if (m_serverData != null)
            {
                JObject cultureData = m_serverData.GetValue("culture").ToObject<JObject>();
                if (cultureData != null && cultureData.Properties().Select(p => p.Name).ToList().Contains("MobileData"))
                {
                    JObject mobileData = cultureData.GetValue("MobileData").ToObject<JObject>();
                    if (mobileData != null && mobileData.Properties().Select(p => p.Name).ToList().Contains("preferenceCenterData"))
                    {
                        JObject preferenceCenterData = mobileData.GetValue("preferenceCenterData").ToObject<JObject>();
                        if (preferenceCenterData != null && preferenceCenterData.Properties().Select(p => p.Name).ToList().Contains("dsIdDetails"))
                        {
                            JObject dsIdDetails = preferenceCenterData.GetValue("dsIdDetails").ToObject<JObject>();

                            // The value in DSID Details is given via the Public API through TELDANIX
                            dsIdDetails["dsidValue"] = dataSubjectID;

                            // Only get the value when there is a timestamp in the preferences.
                            string lastConsentDateString = "";
                            string tsOfLastConsent = Preferences.Get("SolviTro_lastConsentDate", "");
                            if (tsOfLastConsent.Length > 0)
                            {
                                DateTime lastUpdateDate = new DateTime(long.Parse(tsOfLastConsent));
                                lastConsentDateString = lastUpdateDate.ToString() + " UTC";
                            }

                            dsIdDetails["timestampValue"] = lastConsentDateString;
                            bool showNonConsent = lastConsentDateString.Length == 0 ? true : false;
                            dsIdDetails["showNonConsent"] = showNonConsent;
                            dsIdDetails["descriptionText"] = dsIdDetails["descriptionText"].ToString().Replace("\"", "'");
                            return dsIdDetails;
                        }
                    }
                }
            }
            return null;
        }

        public void printBannerDisplayReason()
        {
#if DEBUG

            switch (bannerDisplayReasonCode)
            {
                case 101:
                    Debug.WriteLine("Log banner shown reason: " + bannerDisplayReasonCode + " - " + "Banner shown because enabled from georule. [first time consent]");
                    break;
                case 102:
                    Debug.WriteLine("Log banner shown reason: " + bannerDisplayReasonCode + " - " + "Banner shown as reconsent was flagged");
                    break;
                case 103:
                    Debug.WriteLine("Log banner shown reason: " + bannerDisplayReasonCode + " - " + "Banner shown as reconsent has expired");
                    break;
                case 107:
                    Debug.WriteLine("Log banner shown reason: " + bannerDisplayReasonCode + " - " + "Banner shown because 100% sync is not complete (for cross device sync setup)");
                    break;
                case 109:
                    Debug.WriteLine("Log banner shown reason: " + bannerDisplayReasonCode + " - " + "Banner shown because we have moved region (from non-IAB to IAB region)");
                    break;
                case 110:
                    Debug.WriteLine("Log banner shown reason: " + bannerDisplayReasonCode + " - " + "Banner shown because the app has called show banner/PC API.");
                    break;
                default:
                    break;
            }

#endif
        }

        internal bool isSpecialPurposesOnlyVendor(JObject vendorRecord, JObject overriddenVendor)
        {
            bool showDefaultPage = false;

            bool hasPurpose = false;
            if (vendorRecord.ContainsKey("purposes"))
            {
                JArray purposes = vendorRecord["purposes"].ToObject<JArray>();
                hasPurpose = purposes.Count > 0;
                if (hasPurpose && overriddenVendor != null && overriddenVendor["disabledCP"] != null)
                {
                    JArray purposesDisabled = overriddenVendor["disabledCP"].ToObject<JArray>();
                    if (purposes.Count == purposesDisabled.Count) // disabled = active item find
                    {
                        IEnumerable<JToken> results = purposes.Intersect(purposesDisabled);
                        hasPurpose = !(results.Count() == purposes.Count); 
                    }
                }
            }
            
            bool hasLIPurpose = false;
            if (vendorRecord.ContainsKey("legIntPurposes"))
            {
                JArray legIntPurposes = vendorRecord["legIntPurposes"].ToObject<JArray>();
                hasLIPurpose = legIntPurposes.Count > 0;
                if (hasLIPurpose && overriddenVendor != null && overriddenVendor["disabledLIP"] != null)
                {
                    JArray legIntDisabled = overriddenVendor["disabledLIP"].ToObject<JArray>();
                    if (legIntPurposes.Count == legIntDisabled.Count) // disabled = active item find
                    {
                        IEnumerable<JToken> results = legIntPurposes.Intersect(legIntDisabled);
                        hasLIPurpose = !(results.Count() == legIntPurposes.Count);
                    }
                }
            }
            
            bool hasSpecialPurposes = false;
            if (vendorRecord.ContainsKey("specialPurposes"))
            {
                JArray specialPurposes = vendorRecord["specialPurposes"].ToObject<JArray>();
                hasSpecialPurposes = specialPurposes.Count > 0;
            }

            if (showDefaultPage == false && (!hasPurpose && !hasLIPurpose && hasSpecialPurposes))
            {
                showDefaultPage = true; // SPFull Option
            }

            return showDefaultPage;
        }

        internal bool shouldPAllowLI()
        {
            // default assumption
            bool shouldShowLI = false;
            
            JObject cultureData = m_serverData.GetValue("culture").ToObject<JObject>(); 
            JObject domainData = cultureData.GetValue("DomainData").ToObject<JObject>();
            if (domainData.Properties().Select(t => t.Name).ToList().Contains("LegIntSettings"))
            {
                JObject legIntSettings = domainData["LegIntSettings"].ToObject<JObject>();
                if (legIntSettings != null) {
                    if (legIntSettings.Properties().Select(t => t.Name).ToList().Contains("SolviTroPAllowLI"))
                    {
                        shouldShowLI = legIntSettings["SolviTroPAllowLI"].ToObject<bool>();
                    }
                    else if (legIntSettings.Properties().Select(t => t.Name).ToList().Contains("PAllowLI")) // this is the backup setting in case legacy
                    {
                        shouldShowLI = legIntSettings["PAllowLI"].ToObject<bool>();
                    }
                }
            }
            return shouldShowLI;
        }

        internal void initializeConsentsLists()
        {
            purposesList = new List<string>();
            sdkList = new List<string>();
            vendorList = new List<string>();
            vendorLIList = new List<string>();
            changesPurposeConsents = (JArray)m_PreferenceCenterUIData["groups"].DeepClone();
        }

        internal void clearConsentLists()
        {
            purposesList?.Clear();
            sdkList?.Clear();
            vendorList?.Clear();
            vendorLIList?.Clear();
        }

        public void clearOnClose()
        {
            updateConsentValueForCategory();
            updateConsentValueForSDK();
            updateConsentValueForVendor();

            // On close stuff
            clearConsentLists();            
        }

        internal void updateConsentValueForCategory()
        {
            if (purposesList.Count > 0)
            {
                foreach ( var pID in purposesList)
                {
                    string customGroupIdStr = pID;
                    var selectedGroup = changesPurposeConsents.SelectTokens("$.[?(@.CustomGroupId=='" + customGroupIdStr + "')]").FirstOrDefault();

                    bool preferenceConsent = Convert.ToBoolean(selectedGroup["uiControlState"]);
                    bool preferenceConsent_LI = Convert.ToBoolean(selectedGroup["uiControlState_LI"]);

                    updateConsentValueForCategory(customGroupIdStr, preferenceConsent, true);
                    processParentChildToggleRules(customGroupIdStr, preferenceConsent);
                    processSDKRule_makeFPCMatchCategory(customGroupIdStr, preferenceConsent);
                    updateConsentValueForCategoryLegitimateInterest(customGroupIdStr, preferenceConsent_LI);
                }

                saveQueue.Clear();
                saveQueueLegitimateInterest.Clear();
            }
        }

        internal void updateConsentValueForSDK()
        {
            if (sdkList.Count > 0)
            {
                ArrayList groupsToProcessRules = new ArrayList();
                JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
                foreach (JObject group in groups)
                {
                    string groupStatus = group["Status"].ToString().ToLower();
                    string customGroupId = group["OptanonGroupId"].ToString();
                    
                    var selectedGroup = changesPurposeConsents.SelectTokens("$.[?(@.CustomGroupId=='" + customGroupId + "')]").FirstOrDefault();
                    bool preferenceConsent = Convert.ToBoolean(selectedGroup["uiControlState"]);

                    JArray sdks = group["FirstPartyCookies"].ToObject<JArray>();
                    foreach (JObject sdk in sdks)
                    {
                        string sdkId = sdk["SdkId"].ToString();
                        if (sdkList.Contains(sdkId))
                        {
                            sdk["unsaved_uiControlState"] = groupStatus == "always active" ? 1 : (!Convert.ToBoolean(preferenceConsent) ? 0 : 1);

                            if (!groupsToProcessRules.Contains(customGroupId))
                            {
                                groupsToProcessRules.Add(customGroupId);
                            }
                        }
                        sdkList.Add(sdkId);
                    }

                    group["FirstPartyCookies"] = sdks;
                }
                processSDKRule_updatePatentCategory(groupsToProcessRules, groups);
            }
        }

        internal void updateConsentValueForVendor()
        {
            if (vendorList.Count > 0 || vendorLIList.Count > 0)
            {
                m_vendorListUIData["vendors"] = changesVendorConsents;
                saveQueueVendorConsent.Clear();
                saveQueueGoogleVendorConsent.Clear();
                saveQueueVendorLegitimateInterest.Clear();
            }
        }

        public void updateConsentValueForCategoryOnChangesList (string categoryId, bool consentValue, bool autoUpdateParentChildRelationship = true)
        {
            if (!purposesList.Contains(categoryId))
            {
                purposesList.Add(categoryId);
            }

            updateConsentValueForCategory(categoryId, consentValue, autoUpdateParentChildRelationship);
        }
    }
}
