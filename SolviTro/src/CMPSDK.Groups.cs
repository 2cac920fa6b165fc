using System;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Net.Http;
#if NETSTANDARD
#else
using System.Net.Http;
#endif
using System.IO.Compression;
using System.Diagnostics;
namespace SolviTro
{
    public partial class CMPSDK
    {
        internal void updateGroupsArray()
        {
            ArrayList groupIDs = new ArrayList();

            try
            {
                JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                JObject domainData = culture.GetValue("DomainData").ToObject<JObject>();
                JObject commonData = culture.GetValue("CommonData").ToObject<JObject>();
                JObject mobileData = culture.GetValue("MobileData").ToObject<JObject>();
                JObject m_preferenceCenterData = mobileData.GetValue("preferenceCenterData").ToObject<JObject>();
                JObject m_generalVendorsConfig = m_preferenceCenterData.GetValue("general").ToObject<JObject>();
                var virtualPurposes = domainData.GetValue("Groups").ToObject<JArray>();
                JObject integrationInfo = commonData.GetValue("ConsentIntegration").ToObject<JObject>();
                // Remove categories we don't need
                List<JObject> discardedGroups = new List<JObject>();
                foreach (JObject item in virtualPurposes.Children())
                {
                    bool isParent = true;
                    string parent = item.GetValue("Parent").ToString();
 
                    if (parent != null && parent.Length > 0)
                    {
                        isParent = false;
                    }

                    item["isParent"] = isParent;
                    if (!item["ShowInPopup"].ToObject<bool>() || !item["ShowInPopupNonIAB"].ToObject<bool>())
                    { // Remove those who are not to be shown
                        discardedGroups.Add(item);
                    }

                    if (!item.ContainsKey("Status"))
                    {
                        discardedGroups.Add(item);
                        Debug.WriteLine("MISSING STATUS!!! item: " + item.ToString(Formatting.Indented));
                    }
                    // Remove IAB categories if the consent purpose/legitimate interest is configured as OptOut
                    if (item.ContainsKey("Status") && item["Status"].ToString() != "always active")
                    {
                        if (item["IsIabPurpose"].ToObject<bool>())
                        {
                            if (!(item["HasLegIntOptOut"].ToObject<bool>() || item["HasConsentOptOut"].ToObject<bool>()))
                            {
                                // IAB group
                                // Hide it if HasLegIntOptOut & HasConsentOptOut are false
                                discardedGroups.Add(item);
                            }
                        }
                    }
                }

                foreach (JObject virtualPurposeItem in virtualPurposes.Children())
                {
                    if (virtualPurposeItem.GetValue("isParent").ToObject<bool>())
                    { // Only for Parents

                        var groupId = virtualPurposeItem.GetValue("OptanonGroupId").ToString();
                        groupIDs.Add(groupId);
                        virtualPurposeItem["sortOrder"] = groupIDs.Count;
                        virtualPurposeItem["childernCount"] = 0;
                        virtualPurposeItem["childernFPCCount"] = 0;
                        JArray parentFPCArray = virtualPurposeItem["FirstPartyCookies"].ToObject<JArray>();
                        virtualPurposeItem["FPCCount"] = parentFPCArray.Count;
                        foreach (JObject childItem in virtualPurposes.Children())
                        {
                            if (!childItem.GetValue("isParent").ToObject<bool>())
                            { // NOT a parent
                              // item's parent ID is the same as the current categories ID
                                string childParent = childItem.GetValue("Parent").ToString();

                                if (childParent !=null && childParent.Length > 0 && (groupId.Equals(childParent)))
                                {
                                    JArray FPCArray = childItem["FirstPartyCookies"].ToObject<JArray>();
                                    var childItemType = childItem["Type"]?.ToObject<string>();
                                    if (discardedGroups.Contains(childItem) || ((childItemType == "COOKIE" || childItemType == "BRANCH") && FPCArray.Count == 0))
                                    {
                                        if (!discardedGroups.Contains(childItem)) discardedGroups.Add(childItem);
                                    }
                                    else
                                    {
                                        // Update the sort order
                                        groupIDs.Add(((string)childItem.GetValue("OptanonGroupId")).ToString());
                                        childItem["sortOrder"] = groupIDs.Count;
                                        virtualPurposeItem["childernCount"] = (virtualPurposeItem["childernCount"].ToObject<int>() + 1);
                                        if (FPCArray.Count > 0)
                                        {
                                            virtualPurposeItem["childernFPCCount"] = (virtualPurposeItem["childernFPCCount"].ToObject<int>() + FPCArray.Count);
                                        }

                                        childItem["FPCCount"] = FPCArray.Count;
                                    }
                                }
                            }
                        }


                        bool isParentNeedToBeDiscarded = true;
                        string parentType = virtualPurposeItem["Type"]?.ToObject<string>();
                        var parentChildernCount = virtualPurposeItem["childernCount"]?.ToObject<int>(); //Actual FPC count + Sub Groups

                        if (!discardedGroups.Contains(virtualPurposeItem))
                        {
                            if (parentType == "BRANCH" && parentChildernCount > 0)
                            {
                                isParentNeedToBeDiscarded = false;
                            }
                            else if (parentType == "COOKIE" && (parentFPCArray.Count > 0 || parentChildernCount > 0))
                            {
                                isParentNeedToBeDiscarded = false;
                            }
                            else if (parentType != "COOKIE" && parentType != "BRANCH")
                            {
                                isParentNeedToBeDiscarded = false;
                            }
                            if (isParentNeedToBeDiscarded) discardedGroups.Add(virtualPurposeItem);
                        }

                    }
                
                }

                foreach (JObject item in discardedGroups) // Iterate through the discarded cookies
                {
                    virtualPurposes.Remove(item); // remove from Groups, as we're using Groups for sort and count, 
                }

                foreach (JObject item in virtualPurposes.Children())
                {

                    //assing default values
                    item["parentShowSubgroup"] = true;
                    item["parentShowSubgroupToggle"] = true;
                    item["parentShowSubgroupDescription"] = true;

                    if (!item.GetValue("isParent").ToObject<bool>())
                    { // NOT a parent
                        // item's parent ID is the same as the current categories ID
                        string childParent = item.GetValue("Parent").ToString();
                        var parentRecord = getParentRecordByParentId(childParent, virtualPurposes);

                        if (parentRecord !=null && parentRecord.ContainsKey("ShowSubgroup"))
                        {
                            item["parentShowSubgroup"] = parentRecord["ShowSubgroup"];
                            item["parentShowSubgroupToggle"] = parentRecord["ShowSubgroupToggle"];
                            item["parentShowSubgroupDescription"] = parentRecord["ShowSubGroupDescription"];
                        }


                    }

                }

                // Update UI states per group
                foreach (JObject GroupItem in virtualPurposes.Children())
                {
                    GroupItem["isReadOnly"] = false;
                    string groupID = ((string)GroupItem.GetValue("CustomGroupId")).ToString();
                    int defaultStatus = ((string)GroupItem.GetValue("Status")).ToString().ToLower().Equals("active") ? 1 : 0;
                    GroupItem["uiControlState"] = Preferences.Get(groupID, defaultStatus);

                    if (((string)GroupItem.GetValue("Status")).ToString().ToLower().Equals("always active"))
                    {
                        GroupItem["isReadOnly"] = true;
                        GroupItem["uiControlState"] = 1;
                    }

                    string isIABGroupString = ((string)GroupItem.GetValue("IsIabPurpose")).ToString();
                    bool isIABGroup = Convert.ToBoolean(isIABGroupString);
                    if (isIABGroup)
                        if (GroupItem.ContainsKey("HasLegIntOptOut") && GroupItem.GetValue("HasLegIntOptOut").ToObject<bool>())  // Are there toggle buttons for LI?
                            GroupItem["uiControlState_LI"] = getConsentStatusForCategoryLegitimateInterest(groupID);
                }

                bool IABLegitimateInterestOptOut = ShouldPAllowLI;

                // Sort through the categories based on sortorder
                //  based on item property like sortorder accending order 
                JArray discardedGroupsIDs = new JArray((from obj in virtualPurposes orderby (int)obj["sortOrder"] select obj));


                //Get consent status for SDKLevels
                bool isSDKLevelShow = false;

                if(m_generalVendorsConfig.Properties().Select(p => p.Name).ToList().Contains("sdkLevelOptOutShow"))
                {
                    // Get the sdkLevelOptOutShow
                    isSDKLevelShow = m_generalVendorsConfig["sdkLevelOptOutShow"].ToObject<bool>();
                }
                foreach (JObject obj in discardedGroupsIDs)
                {
                    string uiControlGroup = ((string)obj["CustomGroupId"]).ToString();
                    bool currentGroupIsIabPurpose = obj["IsIabPurpose"].ToObject<bool>();

                    //checking if the category is Always Active
                    bool isAlwaysActiveGroup = ((string)obj["Status"]).ToString().ToLower().Equals("always active");
                    if (!isAlwaysActiveGroup)
                    {
                        //getting status from local cached storage or default value
                        int consentStatus = getConsentStatusForCategory(uiControlGroup);
                        // Update Group status
                        string g_cStatus = "inactive";
                        if(consentStatus > -1)
                        {
                            g_cStatus = (consentStatus == 0) ? "inactive" : "active";
                        }
                        

                        obj["Status"] = g_cStatus;
                        obj["uiControlState"] = (g_cStatus == "active") ? 1 : 0;
                    }

                    
                    
                    if (IABLegitimateInterestOptOut)
                    {
                        //if leg id opt out is showing , get legitimate interest
                        var isIABLegIDGroup = (obj["HasLegIntOptOut"].ToObject<bool>()) && (((string)obj["Type"]).ToString().Equals(SolviTro.StringExtensions.getCustomGroupIdForPurpose(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2)) || ((string)obj["Type"]).ToString().Equals(SolviTro.StringExtensions.getCustomGroupIdForPurpose(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2)));
                        if (isIABLegIDGroup)
                        {
                            bool uiStateLegitimateInterest = getConsentStatusForCategoryLegitimateInterest(uiControlGroup);

                            obj["uiControlState_LI"] = (uiStateLegitimateInterest) ? 1 : 0;
                        }
                    }

                    JArray FPCArray = obj["FirstPartyCookies"].ToObject<JArray>();
                    foreach (JObject fpItem in FPCArray)
                    {
                        string sdkGroup = "SolviTro_SDKList_" + ((string)fpItem["SdkId"]).ToString();
                        int uiControlValue = Preferences.Get(sdkGroup, (Int32)(obj["uiControlState"] ));
                        fpItem["uiControlState"] = uiControlValue;

                        fpItem["showToggle"] = (isSDKLevelShow && (((string)obj["Status"]).ToString() != "always active")) ? true : false;
                        fpItem["showAlwaysActive"] = (isSDKLevelShow && (((string)obj["Status"]).ToString() == "always active")) ? true : false;
                    }
                    //updating the modified Group
                    obj["FirstPartyCookies"] = FPCArray;
                }
                // update Groups array to culture.DomainData.Groups
                m_serverData["culture"]["DomainData"]["Groups"] = discardedGroupsIDs;

                // clear all temp arrayLists
                groupIDs.Clear();
            }
            catch (Exception exception)
            {               
                throw exception;
            }
         
        }
    }
}
