/*
 * Keeps the preference-center group data, the pending-save queues and the stored preferences in
 * step as the user flips consent for categories, legitimate interest, SDKs and vendors. A category
 * toggle writes the queue and uiControlState, applies the parent/child rules, and then pushes the
 * value down to the category's first-party cookies as unsaved_uiControlState. An SDK toggle goes
 * the other way: it sets cookie states and then decides whether the owning category should flip.
 * saveSDKChanges later commits the unsaved cookie states, writes one preference per SDK and
 * broadcasts what changed. The cookie-level edits end by storing the groups array into
 * m_serverData under culture/DomainData/Groups, and the toggle paths raise cmp_groupsDataChanged
 * so listeners can redraw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Sets uiControlState to 1 or 0 on each group whose CustomGroupId matches. Unless
        /// autoUpdateParentChildRelationship is false, it then reconciles parents and children,
        /// copies the value to the category's cookies and raises cmp_groupsDataChanged.
        /// processSDKRule_updatePatentCategory calls back in here with the default true, so a flip
        /// driven by an SDK also runs the parent/child rules. Returns dataForPreferenceCenter after
        /// the changes.
        /// </summary>
        public JObject updateConsentValueForCategory(string categoryId, bool consentValue, bool autoUpdateParentChildRelationship = true)
        {
            // A present key is overwritten only when its value differs, and a missing key is
            // added, so afterwards saveQueue[categoryId] equals consentValue in every case; stored
            // values must be boxed bools for the cast.
            if (saveQueue.ContainsKey(categoryId))
            {
                bool v = (bool)saveQueue[categoryId];
                if (!Equals(v, consentValue))
                {
                    saveQueue[categoryId] = consentValue;
                }
            }
            else
            {
                saveQueue.Add(categoryId, consentValue);
            }
            // The filter selects every element of the groups array whose CustomGroupId equals
            // categoryId; when none match, the UI data is unchanged but the queue entry stays.
            var cIds = m_PreferenceCenterUIData["groups"]
                          .SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]");
            foreach (JObject item in cIds)
            {
                item["uiControlState"] = consentValue ? 1 : 0;
            }

            // Runs after uiControlState is set, because processParentChildToggleRules reads the
            // toggled group's uiControlState and its siblings' states to decide what to push.
            if (autoUpdateParentChildRelationship)
            {
                processParentChildToggleRules(categoryId, consentValue);
            }

            // Matches on OptanonGroupId rather than CustomGroupId, and writes
            // unsaved_uiControlState, so the cookie changes wait for saveSDKChanges to commit
            // them.
            processSDKRule_makeFPCMatchCategory(categoryId, consentValue);

            // Raised on every call, including each nested call made from
            // processSDKRule_updatePatentCategory and updateSavedConsentValues, so listeners may
            // see several events for one user action.
            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

            return dataForPreferenceCenter;
        }
        /// <summary>
        /// Records categoryId in purposesList once, skipping duplicates, then applies the
        /// legitimate-interest toggle.
        /// </summary>
        public void updateConsentValueForCategoryLegitimateInterestOnChangesList(string categoryId, bool consentValue)
        {
            if (!purposesList.Contains(categoryId))
            {
                purposesList.Add(categoryId);
            }
            updateConsentValueForCategoryLegitimateInterest(categoryId, consentValue);
        }

        /// <summary>
        /// Legitimate-interest counterpart of updateConsentValueForCategory, using
        /// saveQueueLegitimateInterest and uiControlState_LI. It skips the parent/child and cookie
        /// rules, but still raises cmp_groupsDataChanged and returns dataForPreferenceCenter.
        /// </summary>
        public JObject updateConsentValueForCategoryLegitimateInterest(string categoryId, bool consentValue)
        {
            // Same overwrite-or-add rule as the consent queue: the entry always ends equal to
            // consentValue.
            if (saveQueueLegitimateInterest.ContainsKey(categoryId))
            {
                bool v = (bool)saveQueueLegitimateInterest[categoryId];
                if (!Equals(v, consentValue))
                {
                    saveQueueLegitimateInterest[categoryId] = consentValue;
                }
            }
            else
            {
                saveQueueLegitimateInterest.Add(categoryId, consentValue);
            }

            var cIds = m_PreferenceCenterUIData["groups"]
                          .SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]");
            // The queue was already updated above, so a category whose groups do not qualify below
            // still ends up in saveQueueLegitimateInterest.
            foreach (JObject item in cIds)
            {
                // Each matched group must carry IsIabPurpose, and its text form must be True or
                // False (any letter case) for Convert.ToBoolean to parse it.
                string isIABstr = item.GetValue("IsIabPurpose").ToString();
                bool isIABPurpose = Convert.ToBoolean(isIABstr);
                // set to "uiControlState_LI" only if the category allows the LI opt out option
                if (isIABPurpose && item.ContainsKey("HasLegIntOptOut") && item.GetValue("HasLegIntOptOut").ToObject<bool>())
                        item["uiControlState_LI"] = consentValue ? 1 : 0;
            }

            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

            return dataForPreferenceCenter;
        }

        /// <summary>
        /// Copies a category's consent onto the unsaved_uiControlState of its first-party cookies
        /// and of its child groups' cookies. The value is forced to 1 when the category's Status is
        /// always active. Because of the break, only the first group whose OptanonGroupId equals
        /// categoryId is handled.
        /// </summary>
        internal void processSDKRule_makeFPCMatchCategory(string categoryId, bool consentValue)
        {
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            foreach (JObject item in groups)
            {
                // Status is lower-cased so that the always-active test ignores letter case.
                string status = item["Status"].ToString().ToLower();
                string groupId = item["OptanonGroupId"].ToString();
                if (categoryId == groupId)
                {
                    // The edited array is assigned back to the group afterwards, so the group
                    // holds the cookies with their new states.
                    JArray fpc = item["FirstPartyCookies"].ToObject<JArray>();
                    foreach (JObject item1 in fpc)
                    {
                        // Example: Status "Always Active" with consentValue false still yields 1;
                        // any other status yields 1 for true and 0 for false.
                        item1["unsaved_uiControlState"] = status.Equals("always active") ? 1 : consentValue ? 1 : 0;
                    }
                    item["FirstPartyCookies"] = fpc;

                    // Child groups are those whose Parent equals this group's OptanonGroupId;
                    // their cookies follow the parent's status, not their own.
                    var hostGroups = ((JToken)groups).SelectTokens("$.[?(@.Parent=='" + groupId + "')]");
                    foreach (JObject item2 in hostGroups)
                    {
                        JArray fpc1 = item2["FirstPartyCookies"].ToObject<JArray>();
                        foreach (JObject item1 in fpc1)
                        {
                            item1["unsaved_uiControlState"] = !status.Equals("always active") ? consentValue ? 1 : 0 : 1;
                        }
                        item2["FirstPartyCookies"] = fpc1;
                    }
                    break;
                }
            }
            // Stores the edited groups array under culture/DomainData/Groups of the server data.
            m_serverData["culture"]["DomainData"]["Groups"] = groups;
        }

        /// <summary>
        /// Applies many SDK values at once from one text argument; each group's matched cookies are
        /// set and their groups are collected for the parent recheck.
        /// </summary>
        public void updateConsentValueForSDK(string SdkIdAndConsentValues)
        {
            ArrayList categoryIDsChanged = new ArrayList();
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            // Example: "a&true,b&false," loses its trailing comma, splits into two entries, and
            // gives ids [a,b] and values [true,false]. Every entry must contain '&', and every
            // value must parse with Convert.ToBoolean.
            string[] SdkIdAndConsentValuesList = SdkIdAndConsentValues.TrimEnd(',').Split(',');
            List<string> sds = SdkIdAndConsentValuesList.Select(sdk => sdk.Split('&')[0]).ToList();
            List<string> sds_s = SdkIdAndConsentValuesList.Select(sdk => sdk.Split('&')[1]).ToList();

            foreach (JObject item in groups)
            {
                string status = item["Status"].ToString().ToLower();
                string groupId = item["OptanonGroupId"].ToString();
                JArray fpc = item["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject item1 in fpc)
                {
                    string sdkId = item1["SdkId"].ToString();
                    if (sds.Contains(sdkId))
                    {
                        // With a repeated id, IndexOf returns the first position, so the first
                        // value given for that id is used.
                        string consentValue = sds_s[sds.IndexOf(sdkId)];
                        // Groups whose status is always active keep their cookies at 1, regardless
                        // of the requested value.
                        item1["unsaved_uiControlState"] = status.Equals("always active") ? 1 : Convert.ToBoolean(consentValue) ? 1 : 0;
                        // save in list to update parent category.
                        if (!categoryIDsChanged.Contains(groupId))
                        {
                            categoryIDsChanged.Add(groupId);
                        }
                    }
                    // Every visited SdkId is added to sdkList, not only those that matched.
                    sdkList.Add(sdkId);
                }
                item["FirstPartyCookies"] = fpc;
            }
            // Passes the OptanonGroupId of each group that had a match, so the parent rule can
            // recheck those categories.
            processSDKRule_updatePatentCategory(categoryIDsChanged, groups);
            // Stores the groups in the server data after the parent rule has run, so any category
            // changes it made are included.
            m_serverData["culture"]["DomainData"]["Groups"] = (JArray)m_PreferenceCenterUIData["groups"];
        }

        // called when sdk toggle is changed from consent mangement SDK screen. - single SDK
        public void updateConsentValueForSDK(string SdkId, bool consentValue)
        {
            ArrayList categoryIDsChanged = new ArrayList();
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            string sdkId = SdkId.ToLower();
            sdkList.Add(sdkId);
            foreach (JObject item in groups)
            {
                string status = item["Status"].ToString().ToLower();
                string groupId = item["OptanonGroupId"].ToString();
                JArray fpc = item["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject item1 in fpc)
                {
                    string sdkId1 = item1["SdkId"].ToString();
                    if (sdkId1 == sdkId)
                    {
                        item1["unsaved_uiControlState"] = status.Equals("always active") ? 1 : consentValue ? 1 : 0;
                        // save in list to update parent category.
                        if (!categoryIDsChanged.Contains(groupId))
                        {
                            categoryIDsChanged.Add(groupId);
                        }
                    }
                }
                item["FirstPartyCookies"] = fpc;
            }
            processSDKRule_updatePatentCategory(categoryIDsChanged, groups);
            m_serverData["culture"]["DomainData"]["Groups"] = (JArray)m_PreferenceCenterUIData["groups"];
        }

        // called when sdk toggle is changed from consent mangement SDK screen. - list of SDKs
        public void updateConsentValueForSDKs(string SdkIds, bool consentValue)
        {
            ArrayList categoryIDsChanged = new ArrayList();
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            foreach (JObject item in groups)
            {
                string status = item["Status"].ToString().ToLower();
                string groupId = item["OptanonGroupId"].ToString();
                JArray fpc = item["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject item1 in fpc)
                {
                    string sdkId1 = item1["SdkId"].ToString();
                    // A cookie matches when its SdkId occurs anywhere in the SdkIds text, because
                    // string.Contains is a substring test and SdkIds is never split. Example:
                    // "abc,def" matches the ids abc and def, and also bc.
                    if (SdkIds.Contains(sdkId1))
                    {
                        item1["unsaved_uiControlState"] = status.Equals("always active") ? 1 : consentValue ? 1 : 0;
                        // save in list to update parent category.
                        if (!categoryIDsChanged.Contains(groupId))
                        {
                            categoryIDsChanged.Add(groupId);
                        }
                    }
                    // As in the text overload, every visited SdkId goes into sdkList.
                    sdkList.Add(sdkId1);
                }
                item["FirstPartyCookies"] = fpc;
            }
            processSDKRule_updatePatentCategory(categoryIDsChanged, groups);
            m_serverData["culture"]["DomainData"]["Groups"] = (JArray)m_PreferenceCenterUIData["groups"];
        }

        /// <summary>
        /// Rechecks each listed category after cookie edits. When all its cookies are on, it calls
        /// updateConsentValueForCategory with true; when all are off, with false; otherwise it
        /// leaves the category alone. Raises cmp_groupsDataChanged once at the end, after any
        /// events from those nested calls.
        /// </summary>
        internal void processSDKRule_updatePatentCategory(ArrayList categoryIDs, JArray groups)
        {
            foreach (string item in categoryIDs)
            {
                var hostGroups = ((JToken)groups).SelectTokens("$.[?(@.CustomGroupId=='" + item + "')]");
                foreach (JObject item2 in hostGroups)
                {
                    JArray fpc = item2["FirstPartyCookies"].ToObject<JArray>();
                    int cfpc = fpc.Count();
                    int onfpc = 0;
                    int offfpc = 0;
                    foreach (JObject item1 in fpc)
                    {
                        // A cookie's pending unsaved_uiControlState takes priority over its
                        // committed uiControlState. A cookie with neither counts as neither on nor
                        // off, which keeps the category from being changed.
                        if (item1.ContainsKey("unsaved_uiControlState"))
                        {
                            bool on = item1["unsaved_uiControlState"].ToObject<bool>();
                            if (on)
                            {
                                onfpc++;
                            }
                            else
                            {
                                offfpc++;
                            }
                        }
                        else if (item1.ContainsKey("uiControlState"))
                        {
                            bool on = item1["uiControlState"].ToObject<bool>();
                            if (on)
                            {
                                onfpc++;
                            }
                            else
                            {
                                offfpc++;
                            }
                        }
                    }
                    // Example: three cookies at 1,1,0 give on 2 and off 1, so neither count equals
                    // 3 and the category is untouched; 1,1,1 turns it on. A group with no cookies
                    // is skipped.
                    if (cfpc > 0)
                    {
                        if (cfpc == onfpc)
                        {
                            // This nested call also runs the parent/child rules, and rewrites the
                            // cookies' unsaved states to the same value through
                            // processSDKRule_makeFPCMatchCategory.
                            updateConsentValueForCategory(item, true);
                        }
                        else if (cfpc == offfpc)
                        {
                            updateConsentValueForCategory(item, false);
                        }
                    }
                }
            }
            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);
        }
        /// <summary>
        /// Commits pending SDK toggles to uiControlState, stores each one under
        /// SolviTro_SDKList_&lt;SdkId&gt;, and collects the SDKs whose value changed for broadcast.
        /// Reject-all keeps always-active groups on, and accept-all turns everything on.
        /// </summary>
        internal void saveSDKChanges(bool isRejectAll = false, bool isAcceptAll = false)
        {
            JArray sdkStatusChangesList = new JArray();
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            // getsaved sdks
            foreach (JObject item in groups)
            {
                string status = item["Status"].ToString().ToLower();
                JArray fpc = item["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject item1 in fpc)
                {
                    // this is used when users cicks rejec tall or accept all button.
                    if (isRejectAll)
                    {
                        if (!status.Equals("always active"))
                        {
                            item1["unsaved_uiControlState"] = 0;
                        }
                        else
                        {
                            item1["unsaved_uiControlState"] = 1;
                        }
                    }

                    // Accept-all is applied after reject-all, so if both flags are set every
                    // cookie ends at 1.
                    if (isAcceptAll)
                    {
                        item1["unsaved_uiControlState"] = 1;
                    }

                    // Only cookies with a pending value are committed. Each such cookie must also
                    // carry uiControlState, which is read as the old value.
                    if (item1.ContainsKey("unsaved_uiControlState"))
                    {
                        bool consentValueNew = item1["unsaved_uiControlState"].ToObject<bool>();
                        bool consentValueOld = item1["uiControlState"].ToObject<bool>();
                        item1["uiControlState"] = consentValueNew ? 1 : 0;
                        // Removing the pending key means a later save commits nothing for this
                        // cookie, unless it is toggled again or a reject-all or accept-all save
                        // sets it.
                        item1.Remove("unsaved_uiControlState");
                        // save to device
                        string key = "SolviTro_SDKList_" + item1["SdkId"].ToString();
                        // The preference is written for every committed cookie, whether or not its
                        // value changed.
                        Preferences.Set(key, consentValueNew ? 1 : 0);
                        if (consentValueNew != consentValueOld)
                        {
                            // add to list to brodcast as part of event
                            JObject sdkStatusChange = new JObject();
                            sdkStatusChange["sdk_SdkId"] = item1["SdkId"].ToString();
                            sdkStatusChange["sdk_Name"] = item1["Name"].ToString();
                            sdkStatusChange["sdk_Description"] = item1["Description"].ToString();
                            sdkStatusChange["sdk_status"] = consentValueNew ? "active" : "inactive";
                            sdkStatusChange["parent_OptanonGroupId"] = item["OptanonGroupId"].ToString();
                            sdkStatusChange["parent_GroupNameMobile"] = item["GroupNameMobile"].ToString();
                            // parent_Status reflects the group's committed uiControlState at the
                            // time of the save.
                            sdkStatusChange["parent_Status"] = item["uiControlState"].ToObject<int>() == 1 ? "active" : "inactive";

                            sdkStatusChangesList.Add(sdkStatusChange);
                        }
                        // Cookies of always-active groups are added to the list whenever they are
                        // committed, whether or not their value changed, with parent_Status fixed
                        // to active.
                        if (status.ToLower().Equals("always active"))
                        {
                            JObject sdkStatusChange = new JObject();
                            sdkStatusChange["sdk_SdkId"] = item1["SdkId"].ToString();
                            sdkStatusChange["sdk_Name"] = item1["Name"].ToString();
                            sdkStatusChange["sdk_Description"] = item1["Description"].ToString();
                            sdkStatusChange["sdk_status"] = consentValueNew ? "active" : "inactive";
                            sdkStatusChange["parent_OptanonGroupId"] = item["OptanonGroupId"].ToString();
                            sdkStatusChange["parent_GroupNameMobile"] = item["GroupNameMobile"].ToString();
                            sdkStatusChange["parent_Status"] = "active";

                            sdkStatusChangesList.Add(sdkStatusChange);
                        }
                    }
                }
                item["FirstPartyCookies"] = fpc;
            }

            // Mirrors the committed groups into the server data.
            m_serverData["culture"]["DomainData"]["Groups"] = groups;

            // An absent or empty SolviTro_lastInteraction marks a first save; that path broadcasts
            // the full SDK list instead of the computed changes.
            bool isFirstLayerSave = Preferences.Get("SolviTro_lastInteraction", "").Length == 0 ? true:false;

            if (isFirstLayerSave)
            {
                // brodcastAllSDKStatus returns without broadcasting when
                // SolviTro_savedConsentKeys.string exists in preferences.
                brodcastAllSDKStatus();
            }else if(sdkStatusChangesList.Count > 0)
            {
                // broadcast to WebViewClass to updated UI 
                SolviTroEventArgs eventArgs = new SolviTroEventArgs();
                eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_SDKConsentValuesChanged;
                eventArgs.eventPropertybag = new JObject();
                eventArgs.eventPropertybag["sdk_status_changes"] = sdkStatusChangesList;
                SolviTroEventsSubscription?.Invoke(this, eventArgs);
                // The broadcast list is kept as compact JSON in preferences, replacing any earlier
                // one.
                Preferences.Set("SolviTro_sdk_status_changes_brodcast", sdkStatusChangesList.ToString(Formatting.None));
            }
        }

        /*
         This function is used for to broadcast all sdk status when CMP is intialized and doesnt have saved user settings.
         */
        void brodcastAllSDKStatus()
        {
            // check if user settings are stored or not.
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys.string"))
            {
                return;
            }

            // Builds one record per cookie from the committed uiControlState, changed or not, so
            // every cookie and every group must carry uiControlState as an integer.
            JArray sdkStatusChangesList = new JArray();
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];

            foreach (JObject item in groups)
            {
                JArray fpc = item["FirstPartyCookies"].ToObject<JArray>();

                foreach (JObject item1 in fpc)
                {
                    JObject sdkStatusChange = new JObject();
                    sdkStatusChange["sdk_SdkId"] = item1["SdkId"].ToString();
                    sdkStatusChange["sdk_Name"] = item1["Name"].ToString();
                    sdkStatusChange["sdk_Description"] = item1["Description"].ToString();
                    // The status is active only for a stored 1; any other integer reads as
                    // inactive.
                    sdkStatusChange["sdk_status"] = item1["uiControlState"].ToObject<int>() == 1 ? "active" : "inactive";
                    sdkStatusChange["parent_OptanonGroupId"] = item["OptanonGroupId"].ToString();
                    sdkStatusChange["parent_GroupNameMobile"] = item["GroupNameMobile"].ToString();
                    sdkStatusChange["parent_Status"] = item["uiControlState"].ToObject<int>() == 1 ? "active" : "inactive";

                    sdkStatusChangesList.Add(sdkStatusChange);
                }
            }

            // broadcast to WebViewClass to updated UI 
            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_SDKConsentValuesChanged;
            eventArgs.eventPropertybag = new JObject();
            eventArgs.eventPropertybag["sdk_status_changes"] = sdkStatusChangesList;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

            // Uses the same event name and preference key as the change broadcast in
            // saveSDKChanges, so listeners receive both in the same shape.
            Preferences.Set("SolviTro_sdk_status_changes_brodcast", sdkStatusChangesList.ToString(Formatting.None));
        }

        /// <summary>
        /// Reconciles parents and children after a category toggle, working on a copy of saveQueue
        /// that replaces saveQueue at the end. A toggled parent pushes its state to its children; a
        /// toggled child recomputes its parent from its siblings.
        /// </summary>
        internal void processParentChildToggleRules(string categoryId, bool consentValue)
        {
            // Clone makes a shallow copy, so every edit below goes to the copy and saveQueue is
            // swapped only once.
            Hashtable _queue = (Hashtable)saveQueue.Clone();

            var cIds = m_PreferenceCenterUIData["groups"]
                          .SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]");
            foreach (JObject item in cIds)
            {
                // Each matched group must have isParent, which decides which branch runs.
                bool isParent = item["isParent"].ToObject<bool>();
                if (isParent)
                {
                    // if parent category is toggled then update all child categories.
                    bool uiControlState = item["uiControlState"].ToObject<bool>();

                    var hostGroups = m_PreferenceCenterUIData["groups"]
                                  .SelectTokens("$.[?(@.Parent=='" + categoryId + "')]");
                    foreach (JObject a in hostGroups)
                    {
                        string _cid = a["CustomGroupId"].ToString();
                        // A child that is not queued gets the parent's state in both the queue and
                        // the UI. A queued child is changed only when its queued value differs
                        // from consentValue; one already holding consentValue is left untouched,
                        // UI included.
                        if (!_queue.ContainsKey(_cid))
                        {
                            _queue[_cid] = uiControlState;
                            a["uiControlState"] = uiControlState ? 1 : 0;
                        }
                        else
                        {
                            bool v = (bool)_queue[_cid];
                            if (!Equals(v, consentValue))
                            {
                                _queue[_cid] = consentValue;
                                // When called from updateConsentValueForCategory, uiControlState
                                // already equals consentValue, so the queue and the UI agree here.
                                a["uiControlState"] = uiControlState ? 1 : 0;
                            }
                        }
                    }
                }
                else
                {
                    // If child category is toggled then check if all child categories are in same state or not.
                    // If all child categories are same then update parent category.
                    // When atleast one child category is off then update parent to off state. don't touch any other child category

                    bool uiControlState = item["uiControlState"].ToObject<bool>();
                    // Siblings are all groups that share this group's Parent, including the
                    // toggled group itself.
                    var parentGroup = item["Parent"].ToString();
                    var hostGroups = m_PreferenceCenterUIData["groups"]
                                  .SelectTokens("$.[?(@.Parent=='" + parentGroup + "')]");

                    // remove host category for those children which doesnt have any sdks, Host Cookies
                    JArray a1 = new JArray();
                    foreach (JObject groupItem in hostGroups)
                    {
                        string _cid1 = groupItem["CustomGroupId"].ToString();
                        // Groups whose id does not start with IAB count only if they have at least
                        // one first-party cookie; IAB groups always count.
                        if (!_cid1.StartsWith("IAB"))
                        {
                            JArray fpc = groupItem["FirstPartyCookies"].ToObject<JArray>();
                            if (fpc.Count > 0)
                            {
                                a1.Add(groupItem);
                            }
                        }
                        else
                        {
                            a1.Add(groupItem);
                        }
                    }

                    int countTheNumberOfSameState = 0, numberOfGroups = a1.Count();
                    // With no counted siblings, the parent is left untouched.
                    if (numberOfGroups < 1)
                    {
                        // if there are no child items in the group, then dont do anything.
                    }
                    else
                    {
                        int singleControlState = -1;
                        foreach (JObject item1 in a1)
                        {
                            string _cid = item1["CustomGroupId"].ToString();
                            int uiControlState2 = item1["uiControlState"].ToObject<int>();

                            // Counts the groups that match the first group's state, so the count
                            // equals the total only when all share one state. Example: states
                            // 1,1,0 give 2 of 3, so the parent turns off; states 0,0 give 2 of 2,
                            // so the parent takes 0.
                            if ((singleControlState == -1) || (singleControlState == uiControlState2))
                            {
                                singleControlState = uiControlState2;
                                countTheNumberOfSameState++;
                            }
                        }

                        if (countTheNumberOfSameState == numberOfGroups)
                        {
                            // The parent, found by its CustomGroupId, is queued and shown with the
                            // shared state.
                            _queue[parentGroup] = singleControlState == 1 ? true : false;

                            var hostGroups1 = m_PreferenceCenterUIData["groups"]
                                         .SelectTokens("$.[?(@.CustomGroupId=='" + parentGroup + "')]");

                            foreach (JObject a in hostGroups1)
                            {
                                a["uiControlState"] = singleControlState;
                            }
                        }
                        else
                        {
                            // Mixed sibling states always turn the parent off.
                            _queue[parentGroup] = false;

                            var hostGroups1 = m_PreferenceCenterUIData["groups"]
                                  .SelectTokens("$.[?(@.CustomGroupId=='" + parentGroup + "')]");

                            foreach (JObject a in hostGroups1)
                            {
                                a["uiControlState"] = 0;
                            }
                        }
                    }
                }
            }
            // Replaces saveQueue only now, so entries the caller queued survive in the copy along
            // with the changes made here.
            saveQueue = _queue;
        }

        /// <summary>
        /// Unlike the category queue, a vendor entry whose value changes is removed rather than
        /// overwritten, so toggling back cancels the pending change. Example: on adds true, off
        /// then removes it, and an equal repeat leaves it. The id is added to vendorList on every
        /// call.
        /// </summary>
        public void updateConsentValueForVendor(string vendorId, bool consentValue)
        {
            if (saveQueueVendorConsent.ContainsKey(vendorId))
            {
                bool v = (bool)saveQueueVendorConsent[vendorId];
                if (!Equals(v, consentValue))
                {
                    saveQueueVendorConsent.Remove(vendorId);
                }
            }
            else
            {
                saveQueueVendorConsent.Add(vendorId, consentValue);
            }
            vendorList.Add(vendorId);
        }

        /// <summary>
        /// Splits vendorIds on commas without trimming, so " 12" and "12" are separate keys. Each
        /// part follows the same add-or-cancel rule as updateConsentValueForVendor.
        /// </summary>
        public void updateConsentValueForVendors(string vendorIds, bool consentValue)
        {
            string[] vList = vendorIds.Split(',');
            foreach (string vId in vList) {
                if (saveQueueVendorConsent.ContainsKey(vId))
                {
                    bool v = (bool)saveQueueVendorConsent[vId];
                    if (!Equals(v, consentValue))
                    {
                        saveQueueVendorConsent.Remove(vId);
                    }
                }
                else
                {
                    saveQueueVendorConsent.Add(vId, consentValue);
                }
                vendorList.Add(vId);
            }
        }

        /// <summary>
        /// Same add-or-cancel rule on the legitimate-interest queue, recording the id in
        /// vendorLIList.
        /// </summary>
        public void updateConsentValueForVendorLegitimateInterest(string vendorId, bool consentValue)
        {
            if (saveQueueVendorLegitimateInterest.ContainsKey(vendorId))
            {
                bool v = (bool)saveQueueVendorLegitimateInterest[vendorId];
                if (!Equals(v, consentValue))
                {
                    saveQueueVendorLegitimateInterest.Remove(vendorId);
                }
            }
            else
            {
                saveQueueVendorLegitimateInterest.Add(vendorId, consentValue);
            }
            vendorLIList.Add(vendorId);
        }

        /// <summary>
        /// Same add-or-cancel rule on the Google vendor queue; the id goes into vendorList, the
        /// same list the other vendor consent methods use.
        /// </summary>
        public void updateConsentValueForGoogleVendor(string vendorId, bool consentValue)
        {
            if (saveQueueGoogleVendorConsent.ContainsKey(vendorId))
            {
                bool v = (bool)saveQueueGoogleVendorConsent[vendorId];
                if (!Equals(v, consentValue))
                {
                    saveQueueGoogleVendorConsent.Remove(vendorId);
                }
            }
            else
            {
                saveQueueGoogleVendorConsent.Add(vendorId, consentValue);
            }
            vendorList.Add(vendorId);
        }

        /// <summary>
        /// Comma-separated form of updateConsentValueForGoogleVendor, with the same untrimmed
        /// split.
        /// </summary>
        public void updateConsentValueForGoogleVendors(string vendorIds, bool consentValue)
        {
            string[] vList = vendorIds.Split(',');
            foreach (string vId in vList)
            {
                if (saveQueueGoogleVendorConsent.ContainsKey(vId))
                {
                    bool v = (bool)saveQueueGoogleVendorConsent[vId];
                    if (!Equals(v, consentValue))
                    {
                        saveQueueGoogleVendorConsent.Remove(vId);
                    }
                }
                else
                {
                    saveQueueGoogleVendorConsent.Add(vId, consentValue);
                }
                vendorList.Add(vId);
            }
        }


        /// <summary>
        /// Resets the state: IAB purposes are turned off, other categories are restored from their
        /// SolviTroReconsent keys, and vendor toggles come from the consent model.
        /// </summary>
        internal void updateSavedConsentValues()
        {
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            // Groups are restored in array order, and each restore runs the parent/child rules, so
            // a child restored later can change a parent restored earlier.
            foreach (JToken item in groups)
            {
                string categoryID = item["CustomGroupId"].ToString();
                if (isIABPurpose(categoryID))
                {
                    updateConsentValueForCategory(categoryID, false);
                    continue;
                }

                string reconsentKeyForCategory = "SolviTroReconsent_" + categoryID;
                if (Preferences.ContainsKey(reconsentKeyForCategory))
                {
                    // A stored 1 means on; any other stored integer means off.
                    int uiControlState = Preferences.Get(reconsentKeyForCategory, 0);
                    bool consentValue = uiControlState == 1 ? true : false;
                    updateConsentValueForCategory(categoryID, consentValue);
                }

                string reconsentKeyForCategoryLI = "SolviTroReconsentLI_" + categoryID;
                if (Preferences.ContainsKey(reconsentKeyForCategoryLI))
                {
                    int uiControlState = Preferences.Get(reconsentKeyForCategoryLI, 0);
                    bool consentValue = uiControlState == 1 ? true : false;
                    // Each legitimate-interest restore queues the value and raises
                    // cmp_groupsDataChanged, without the parent/child rules.
                    updateConsentValueForCategoryLegitimateInterest(categoryID, consentValue);
                }
            }

            if (m_vendorListUIData != null)
            {
                // A missing VendorConsentModel gives null, which, like any value other than
                // opt-out, turns the vendor consent toggles off.
                string vc = DomainData["VendorConsentModel"]?.ToString();
                bool consentValue = vc == "opt-out" ? true : false;

                JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();
                foreach (JObject item in vendors)
                {
                    item["vendorConsentToggleIsOn"] = consentValue;
                    // Legitimate-interest toggles are switched on for every vendor, whatever the
                    // model.
                    item["vendorLegitimateInterestToggleIsOn"] = true;

                }
                // The edited vendor array is written back before listeners are told the vendor
                // data is available.
                m_vendorListUIData["vendors"] = vendors;
                raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
            }
        }

        /// <summary>
        /// Deletes the keys listed in SolviTro_savedConsentKeys and the fixed consent keys, then
        /// deletes the vendor selection files. The last consent date is kept unless
        /// removeLastConsent is set.
        /// </summary>
        public void removeSavedConsentValuesFromDisk(bool removeLastConsent = false)
        {
            // Keys are removed only when SolviTro_savedConsentKeys exists, and its value must be a
            // JSON array of key strings.
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                JArray consentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
                foreach (string item in consentKeys)
                {
                    Preferences.Remove(item);
                }

                Preferences.Remove("SolviTro_savedConsentKeys");
                Preferences.Remove("SolviTro_DidCollectConsentFromBanner");
                Preferences.Remove("SolviTroConsentLoggingIdentifier");
                Preferences.Remove("SolviTro_LastReconsentDate");
                Preferences.Remove("SolviTro_SendQueue");
                Preferences.Remove(OTCoreConstants.CCPA_Key);
                Preferences.Remove(TELDANIXEnums.IABGPPUSPKeys.uspString.getValue());

                if (removeLastConsent)
                    Preferences.Remove("SolviTro_lastConsentDate");

                Preferences.Remove("SolviTro_HasUploadedConsents");

                // Clears the in-memory last consent date, whether or not the stored one was
                // removed.
                m_lastConsentDate = null;
            }

            // The vendor selection files are deleted whether or not the key list existed.
            if (File.Exists(m_SolviTro_vendorConsentUserSelectionsFilePath))
            {
                File.Delete(m_SolviTro_vendorConsentUserSelectionsFilePath);
            }
            if (File.Exists(m_SolviTro_vendorLIUserSelectionsFilePath))
            {
                File.Delete(m_SolviTro_vendorLIUserSelectionsFilePath);
            }

            if (File.Exists(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath))
            {
                File.Delete(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath);
            }
            // Listeners are told new consent values are available after every call.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
        }

        /// <summary>
        /// Full wipe: saved consent including the last consent date, the SOLVITRO cache folder under
        /// local app data, cached UI data, per-category reconsent keys, and the consent lists.
        /// </summary>
        public void ClearTELDANIXData()
        {
            // Passing true also removes SolviTro_lastConsentDate.
            removeSavedConsentValuesFromDisk(true);

            string _appCachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");

            // Only the folder's contents are deleted; the SOLVITRO folder itself stays.
            DirectoryInfo di = new DirectoryInfo(_appCachePath);

            if (di.Exists)
            {
                // Delete all files in the Directory
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                // Delete all child Directories
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
            }
            // Banner and vendor UI data are dropped, but the preference-center data stays, because
            // its groups are used next to find the reconsent keys.
            m_BannerUIData = null;
            m_vendorListUIData = null;

            if (m_PreferenceCenterUIData != null)
            {
                JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
                foreach (JToken item in groups)
                {
                    string categoryID = item["CustomGroupId"].ToString();
                    string reconsentKeyForCategory = "SolviTroReconsent_" + categoryID;
                    if (Preferences.ContainsKey(reconsentKeyForCategory))
                    {
                        Preferences.Remove(reconsentKeyForCategory);
                    }

                    string reconsentKeyForCategoryL = "SolviTroReconsentLI_" + categoryID;
                    if (Preferences.ContainsKey(reconsentKeyForCategoryL))
                    {
                        Preferences.Remove(reconsentKeyForCategoryL);
                    }
                }
            }
            // clearConsentLists runs last, after every stored key and cached file handled above is
            // gone.
            clearConsentLists();
        }
    }
}
