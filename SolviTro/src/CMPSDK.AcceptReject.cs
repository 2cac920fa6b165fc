/*
 * Carries out the consent actions on the groups array of m_PreferenceCenterUIData: restoring
 * defaults, closing the banner, and accepting or rejecting everything from the banner or the
 * preference center. Each action walks the groups, maps each group's lower-cased Status to a
 * transaction type, and writes 0 or 1 into Preferences under "SolviTro_" plus the group's
 * CustomGroupId. It writes "SolviTro_LI_" keys for legitimate-interest groups, and adds every key
 * it touches to the JSON list stored under "SolviTro_savedConsentKeys". The close, accept and
 * reject actions then write the groups back and refresh the consent date and derived strings. They
 * queue groups that carry a PurposeId for sending and raise UI and subscriber events. The reject
 * actions also turn off vendor toggles through vendorsRejectAll, which writes the vendor
 * selections to files.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.IO;
using System.IO.Compression;

namespace SolviTro
{
    public partial class CMPSDK
    {
        // Sets the saved consent values and UI control states from the default status of each group.
        public void setFactoryDefaults()
        {
            // Returns before anything is read or written when a CCPA entry exists in Preferences,
            // so stored values and toggle states stay as they are in that case.
            if (Preferences.ContainsKey(OTCoreConstants.CCPA_Key))
            {
                return;
            }

            // The loop edits this array, and the changes reach the UI data through the assignment
            // after the loop.
            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray consentList = new JArray();

            JArray savedConsents = new JArray();

            // The saved key list is stored as a JSON array string. When the entry is absent the
            // method starts from an empty list, and keys saved by earlier runs are kept because
            // the whole list is written back at the end.
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsents = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string category = ((string)group["CustomGroupId"]);
                // Status is lower-cased once, so "Active" and "ACTIVE" both match the comparisons
                // below. Any status other than the four known values leaves TransactionType as
                // "UNKNOWN".
                string status = ((string)group["Status"]).ToLower();

                string TransactionType = "UNKNOWN";

                if (status.Equals("active"))
                {
                    TransactionType = "CONFIRMED";
                }
                else if (status.ToLower().Equals("inactive"))
                {
                    TransactionType = "NOTGIVEN";
                }
                else if (status.ToLower().Equals("always active"))
                {
                    TransactionType = "NO_CHOICE";
                }
                else if (status.ToLower().Equals("inactive landingpage"))
                {
                    TransactionType = "CONFIRMED";
                }

                JObject groupConsent = new JObject();

                // A group yields a consent entry only when it has a PurposeId that is not blank
                // after trimming and its status is one of the four known values. A PurposeId of "
                // " is skipped.
                if (group.Properties().Select(p => p.Name).ToList().Contains("PurposeId") && ((string)group["PurposeId"]).Trim().Length > 0 && !TransactionType.Equals("UNKNOWN"))
                {
                    groupConsent["Id"] = group["PurposeId"];
                    groupConsent["TransactionType"] = TransactionType;
                    consentList.Add(groupConsent);
                }

                // Every group's key goes into the saved list even when no value is written for it
                // below. The Any check stops repeated runs from adding duplicates.
                string keyName = "SolviTro_" + category;
                if (!savedConsents.Any(t => (string)t == keyName))
                {
                    savedConsents.Add(keyName);
                }
              
                // "active" and "inactive landingpage" store 1 and "inactive" stores 0. "always
                // active" and unknown statuses write nothing, so any earlier value stays. For
                // example, CustomGroupId "C0002" with Status "Inactive" stores 0 under
                // "SolviTro_C0002".
                if (status.Equals("active") || status.Equals("inactive landingpage"))
                {
                    Preferences.Set(keyName, 1);
                }
                else if (status.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }

                // For groups with HasLegIntOptOut, the LI value already stored is kept, or 1 is
                // stored when none exists. That same value sets the LI toggle.
                if (group.Properties().Select(p => p.Name).ToList().Contains("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>())
                {
                    keyName = "SolviTro_LI_" + category;
                    Preferences.Set(keyName, Preferences.Get(keyName, 1));
                    if (!savedConsents.Any(t => (string)t == keyName))
                    {
                        savedConsents.Add(keyName);
                    }
                    group["uiControlState_LI"] = Preferences.Get(keyName, 1);
                }
                group["uiControlState"] = status.Equals("active") || status.Equals("always active") || status.Equals("inactive landingpage")
                    ? 1 : 0;
            }

            // Writing the array back is what makes the toggle states set in the loop part of the
            // UI data.
            m_PreferenceCenterUIData["groups"] = groups;

            // The list is stored compactly, and the next action reads it back with JArray.Parse.
            Preferences.Set("SolviTro_savedConsentKeys", savedConsents.ToString(Formatting.None));
        }

        public void bannerClose()
        {
            // Pending changes are saved with both flags false before the loop, so the per-group
            // writes below come after whatever that call stores.
            saveSDKChanges(false, false);
            Preferences.Set("SolviTro_lastInteraction", "Banner - Close");
            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray consentList = new JArray();

            JArray savedConsents = new JArray();

            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsents = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string category = ((string)group["CustomGroupId"]);
                string status = ((string)group["Status"]).ToLower();

                string TransactionType = "UNKNOWN";

                // Close uses the same mapping as setFactoryDefaults: active and inactive
                // landingpage confirm, inactive is not given, and always active has no choice.
                if (status.Equals("active"))
                {
                    TransactionType = "CONFIRMED";
                }
                else if (status.ToLower().Equals("inactive"))
                {
                    TransactionType = "NOTGIVEN";
                }
                else if (status.ToLower().Equals("always active"))
                {
                    TransactionType = "NO_CHOICE";
                }
                else if (status.ToLower().Equals("inactive landingpage"))
                {
                    TransactionType = "CONFIRMED";
                }

                JObject groupConsent = new JObject();
                // The consent entry uses the same PurposeId and known-status test as
                // setFactoryDefaults.
                if (group.ContainsKey("PurposeId") && ((string)group["PurposeId"]).Trim().Length > 0  && !TransactionType.Equals("UNKNOWN"))
                {
                    groupConsent["Id"] = group["PurposeId"];
                    groupConsent["TransactionType"] = TransactionType;
                    consentList.Add(groupConsent);
                }

                string keyName = "SolviTro_" + category;
                if (!savedConsents.Any(t => (string)t==keyName))
                {
                    savedConsents.Add(keyName);
                }

                // Values are written as in setFactoryDefaults. Close touches no
                // legitimate-interest keys and no toggle states.
                if (status.Equals("active") || status.Equals("inactive landingpage"))
                {
                    Preferences.Set(keyName, 1);
                }
                else if (status.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }
            }

            m_PreferenceCenterUIData["groups"] = groups;

            Preferences.Set("SolviTro_savedConsentKeys", savedConsents.ToString(Formatting.None));

            // The consent date and the TCF2, US and GPP strings are refreshed only after every
            // group value and the key list have been stored.
            updateLastConsentDate();
            buildTCF2Strings();
            USStringHandler.computeAndSaveUSString();
            GPPStringHandler.computeAndSave(this.iabType);

            // An empty list is never queued, for example when no group has a non-blank PurposeId
            // or every status is unknown.
            if (consentList.Count > 0)
            {
                addItemToSendQueue(consentList, false);
            }

            // UI listeners get the new-values event first. Subscribers then get groupsDataChanged,
            // and the ?. call does nothing when no handler is attached.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);

            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);
        }

        //This Method will update the UI control state for groups rejecting all consents
        public void bannerRejectAll()
        {
            // The interaction is recorded before any consent value changes.
            Preferences.Set("SolviTro_lastInteraction", "Banner - Reject All");
            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray consentList = new JArray();

            JArray savedConsents = new JArray();

            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsents = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string category = ((string)group["CustomGroupId"]);
                string status = ((string)group["Status"]).ToLower();

                string TransactionType = "UNKNOWN";

                // Every changeable status, including inactive, maps to OPT_OUT. Always-active
                // groups report NO_CHOICE, and unknown statuses report nothing.
                if (status.Equals("active"))
                {
                    TransactionType = "OPT_OUT";
                }
                else if (status.ToLower().Equals("inactive"))
                {
                    TransactionType = "OPT_OUT";
                }
                else if (status.ToLower().Equals("always active"))
                {
                    TransactionType = "NO_CHOICE";
                }
                else if (status.ToLower().Equals("inactive landingpage"))
                {
                    TransactionType = "OPT_OUT";
                }

                JObject groupConsent = new JObject();

                if (group.ContainsKey("PurposeId") && ((string)group["PurposeId"]).Trim().Length > 0 && !TransactionType.Equals("UNKNOWN"))
                {
                    groupConsent["Id"] = group["PurposeId"];
                    groupConsent["TransactionType"] = TransactionType;
                    consentList.Add(groupConsent);
                }

                string keyName = "SolviTro_" + category;

                if (!savedConsents.Any(t => (string)t == keyName))
                {
                    savedConsents.Add(keyName);
                }

                // All three changeable statuses store 0. Always-active and unknown groups keep
                // whatever value was stored before.
                if (status.Equals("active") || status.Equals("inactive landingpage") || status.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }

                // IsIabPurpose is read as text and converted, so only "True" or "False" in any
                // letter case converts; other text makes Convert.ToBoolean throw.
                var x = group.GetValue("IsIabPurpose").ToString();
                bool IsIabPurpose = Convert.ToBoolean(x);
                // LI is changed only for IAB purposes with HasLegIntOptOut, and only when
                // LIRejectAllDefaultFlow() returns true. Otherwise the group's LI value and toggle
                // are left untouched.
                if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>() && IsIabPurpose)
                {
                    if (LIRejectAllDefaultFlow())
                    {
                        keyName = "SolviTro_LI_" + category;
                        Preferences.Set(keyName, 0);

                        if (!savedConsents.Any(t => (string)t == keyName))
                        {
                            savedConsents.Add(keyName);
                        }

                        // An always-active group keeps its LI toggle on and its LI consent true
                        // even on reject all. Every other such group has both turned off, although
                        // its stored LI key is 0 in both cases.
                        if (!status.ToLower().Equals("always active"))
                        {
                            group["uiControlState_LI"] = 0;
                            updateConsentValueForCategoryLegitimateInterest(category, false);
                        }
                        else
                        {
                            group["uiControlState_LI"] = 1;
                            updateConsentValueForCategoryLegitimateInterest(category, true);
                        }
                    }
                }

                // The main toggle goes off for every group except always-active ones, which stay
                // on.
                if (!status.ToLower().Equals("always active"))
                {
                    group["uiControlState"] = 0;
                }
                else
                {
                    group["uiControlState"] = 1;
                }
            }

            m_PreferenceCenterUIData["groups"] = groups;

            // Here saveSDKChanges runs with its first flag set before the key list is stored.
            // preferenceCenterRejectAll stores the list first.
            saveSDKChanges(true, false);
            Preferences.Set("SolviTro_savedConsentKeys", savedConsents.ToString(Formatting.None));
            updateLastConsentDate();
            saveConsentValuesForReconsent();
            // vendorsRejectAll does nothing when IAB is disabled. Otherwise it clears non-Google
            // vendor toggles and builds the TCF2 strings itself.
            vendorsRejectAll();

            // The TCF2 strings are built here only when the LI reject-all flow is off. With IAB
            // enabled they were already built once inside vendorsRejectAll.
            if (!LIRejectAllDefaultFlow())
            {
                buildTCF2Strings();
            }

            USStringHandler.computeAndSaveUSString();
            GPPStringHandler.computeAndSave(this.iabType);

            if (consentList.Count > 0)
            {
                addItemToSendQueue(consentList, false);
            }

            // Both pending queues are emptied after the bulk action and the send, so entries
            // queued before it do not remain.
            saveQueue.Clear();
            saveQueueLegitimateInterest.Clear();

            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);

            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

        }

        //This Method will update the UI control state for groups accepting all consents
        public void bannerAccept()
        {
            // The catch rethrows the caught exception, so any failure in the body still reaches
            // the caller.
            try
            {
                Preferences.Set("SolviTro_lastInteraction", "Banner - Allow All");
                JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
                JArray consentList = new JArray();

                JArray savedConsents = new JArray();

                if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
                {
                    savedConsents = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
                }

                foreach (JObject group in groups)
                {
                    string category = ((string)group["CustomGroupId"]);
                    string status = ((string)group["Status"]).ToLower();

                    string TransactionType = "UNKNOWN";

                    // Accept maps every status except always active to CONFIRMED, including
                    // inactive, which setFactoryDefaults maps to NOTGIVEN.
                    if (status.Equals("active"))
                    {
                        TransactionType = "CONFIRMED";
                    }
                    else if (status.ToLower().Equals("inactive"))
                    {
                        TransactionType = "CONFIRMED";
                    }
                    else if (status.ToLower().Equals("always active"))
                    {
                        TransactionType = "NO_CHOICE";
                    }
                    else if (status.ToLower().Equals("inactive landingpage"))
                    {
                        TransactionType = "CONFIRMED";
                    }

                    JObject groupConsent = new JObject();

                    if (group.ContainsKey("PurposeId") && ((string)group["PurposeId"]).Trim().Length > 0 && !TransactionType.Equals("UNKNOWN"))
                    {
                        groupConsent["Id"] = group["PurposeId"];
                        groupConsent["TransactionType"] = TransactionType;
                        consentList.Add(groupConsent);
                    }

                    string keyName = "SolviTro_" + category;

                    if (!savedConsents.Any(t => (string)t == keyName))
                    {
                        savedConsents.Add(keyName);
                    }

                    // All three changeable statuses store 1. Always-active and unknown groups are
                    // not written.
                    if (status.Equals("active") || status.Equals("inactive landingpage") || status.Equals("inactive"))
                    {
                        Preferences.Set(keyName, 1);
                    }

                    var x = group.GetValue("IsIabPurpose").ToString();
                    bool IsIabPurpose = Convert.ToBoolean(x);
                    // Unlike the reject paths, accept sets the LI value of IAB purposes with
                    // HasLegIntOptOut to 1 with no LIRejectAllDefaultFlow check.
                    if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>() && IsIabPurpose)
                    {
                        keyName = "SolviTro_LI_" + category;
                        Preferences.Set(keyName, 1);
                        if (!savedConsents.Any(t => (string)t == keyName))
                        {
                            savedConsents.Add(keyName);
                        }

                        // Both branches set 1, so every such group ends with its LI toggle on.
                        if (!status.ToLower().Equals("always active"))
                        {
                            group["uiControlState_LI"] = 1;
                        }
                        else
                        {
                            group["uiControlState_LI"] = 1;
                        }
                    }

                    // Both branches set 1, so every group, always active or not, ends with its
                    // main toggle on.
                    if (!status.ToLower().Equals("always active"))
                    {
                        group["uiControlState"] = 1;
                    }
                    else
                    {
                        group["uiControlState"] = 1;
                    }
                }

                m_PreferenceCenterUIData["groups"] = groups;
                Preferences.Set("SolviTro_savedConsentKeys", savedConsents.ToString(Formatting.None));
                // saveSDKChanges runs with its second flag set, after the groups and the key list
                // have been stored.
                saveSDKChanges(false, true);
                updateLastConsentDate();
                saveConsentValuesForReconsent();
                // This path makes no direct buildTCF2Strings call. Only vendorsAcceptAll runs
                // between the reconsent save and the US string.
                vendorsAcceptAll();
                USStringHandler.computeAndSaveUSString();
                GPPStringHandler.computeAndSave(this.iabType);

                if(consentList.Count>0)
                {
                    addItemToSendQueue(consentList, false);
                }

                // The pending queues are cleared after the send, as in the reject paths.
                saveQueue.Clear();
                saveQueueLegitimateInterest.Clear();

                raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);

                SolviTroEventArgs eventArgs = new SolviTroEventArgs();
                eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
                SolviTroEventsSubscription?.Invoke(this, eventArgs);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //This Method will update the UI control state for groups rejecting all consents from Preference center
        public void preferenceCenterRejectAll()
        {
            // The click event is raised before any Preferences write.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.prefCenter_rejectAll_onClick);
            Preferences.Set("SolviTro_lastInteraction", "Preference Center - Reject All");
            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();

            JArray consentList = new JArray();

            JArray savedConsents = new JArray();

            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsents = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string category = ((string)group["CustomGroupId"]);
                string status = ((string)group["Status"]).ToLower();

                string TransactionType = "UNKNOWN";

                // The mapping is the same as bannerRejectAll: OPT_OUT for changeable statuses and
                // NO_CHOICE for always active.
                if (status.Equals("active"))
                {
                    TransactionType = "OPT_OUT";
                }
                else if (status.ToLower().Equals("inactive"))
                {
                    TransactionType = "OPT_OUT";
                }
                else if (status.ToLower().Equals("always active"))
                {
                    TransactionType = "NO_CHOICE";
                }
                else if (status.ToLower().Equals("inactive landingpage"))
                {
                    TransactionType = "OPT_OUT";
                }

                JObject groupConsent = new JObject();

                if (group.ContainsKey("PurposeId") && ((string)group["PurposeId"]).Trim().Length > 0 && !TransactionType.Equals("UNKNOWN"))
                {
                    groupConsent["Id"] = group["PurposeId"];
                    groupConsent["TransactionType"] = TransactionType;
                    consentList.Add(groupConsent);
                }

                string keyName = "SolviTro_" + category;
                if (!savedConsents.Any(t => (string)t == keyName))
                {
                    savedConsents.Add(keyName);
                }

                if (status.Equals("active") || status.Equals("inactive landingpage") || status.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }

                var x = group.GetValue("IsIabPurpose").ToString();
                bool IsIabPurpose = Convert.ToBoolean(x);
                // The LI rules are the same as bannerRejectAll: only IAB purposes with
                // HasLegIntOptOut, and only when LIRejectAllDefaultFlow() is true.
                if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>() && IsIabPurpose)
                {
                    if (LIRejectAllDefaultFlow())
                    {
                        keyName = "SolviTro_LI_" + category;
                        Preferences.Set(keyName, 0);
                        if (!savedConsents.Any(t => (string)t == keyName))
                        {
                            savedConsents.Add(keyName);
                        }

                        if (!status.ToLower().Equals("always active"))
                        {
                            group["uiControlState_LI"] = 0;
                            updateConsentValueForCategoryLegitimateInterest(category, false);
                        }
                        else
                        {
                            group["uiControlState_LI"] = 1;
                            updateConsentValueForCategoryLegitimateInterest(category, true);
                        }
                    }
                }

                if (!status.ToLower().Equals("always active"))
                {
                    group["uiControlState"] = 0;
                }
                else
                {
                    group["uiControlState"] = 1;
                }
            }

            m_PreferenceCenterUIData["groups"] = groups;

            // The key list is stored before saveSDKChanges(true, false), the reverse of
            // bannerRejectAll's order.
            Preferences.Set("SolviTro_savedConsentKeys", savedConsents.ToString(Formatting.None));
            saveSDKChanges(true, false);
            updateLastConsentDate();
            saveConsentValuesForReconsent();
            vendorsRejectAll();

            if (!LIRejectAllDefaultFlow())
            {
                buildTCF2Strings();
            }

            USStringHandler.computeAndSaveUSString();
            GPPStringHandler.computeAndSave(this.iabType);

            if (consentList.Count > 0)
            {
                addItemToSendQueue(consentList, false);
            }

            // Only the preference center paths clear the consent lists and deep-copy the groups
            // into changesPurposeConsents. The copy matches the state just saved and is not
            // changed by later edits to the UI data.
            clearConsentLists();
            changesPurposeConsents = (JArray)m_PreferenceCenterUIData["groups"].DeepClone();

            saveQueue.Clear();
            saveQueueLegitimateInterest.Clear();

            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);

            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

        }

        //This Method will update the UI control state for groups accepting all consents from Preference center
        public void preferenceCenterAcceptAll()
        {
            // The click event is raised before any Preferences write.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.prefCenter_acceptAll_onClick);
            Preferences.Set("SolviTro_lastInteraction", "Preference Center - Allow All");
            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();

            JArray consentList = new JArray();

            JArray savedConsents = new JArray();

            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsents = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string category = ((string)group["CustomGroupId"]);
                string status = ((string)group["Status"]).ToLower();

                string TransactionType = "UNKNOWN";

                // The mapping is the same as bannerAccept: CONFIRMED for every changeable status,
                // including inactive.
                if (status.Equals("active"))
                {
                    TransactionType = "CONFIRMED";
                }
                else if (status.ToLower().Equals("inactive"))
                {
                    TransactionType = "CONFIRMED";
                }
                else if (status.ToLower().Equals("always active"))
                {
                    TransactionType = "NO_CHOICE";
                }
                else if (status.ToLower().Equals("inactive landingpage"))
                {
                    TransactionType = "CONFIRMED";
                }

                JObject groupConsent = new JObject();

                if (group.ContainsKey("PurposeId") && ((string)group["PurposeId"]).Trim().Length > 0 && !TransactionType.Equals("UNKNOWN"))
                {
                    groupConsent["Id"] = group["PurposeId"];
                    groupConsent["TransactionType"] = TransactionType;
                    consentList.Add(groupConsent);
                }

                string keyName = "SolviTro_" + category;
                if (!savedConsents.Any(t => (string)t == keyName))
                {
                    savedConsents.Add(keyName);
                }

                if (status.Equals("active") || status.Equals("inactive landingpage") || status.Equals("inactive"))
                {
                    Preferences.Set(keyName, 1);
                }

                var x = group.GetValue("IsIabPurpose").ToString();
                bool IsIabPurpose = Convert.ToBoolean(x);
                // The LI value is set to 1 for IAB purposes with HasLegIntOptOut without checking
                // the LI flow, as in bannerAccept.
                if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>() && IsIabPurpose)
                {
                    keyName = "SolviTro_LI_" + category;
                    Preferences.Set(keyName, 1);

                    if (!savedConsents.Any(t => (string)t == keyName))
                    {
                        savedConsents.Add(keyName);
                    }

                    if (!status.ToLower().Equals("always active"))
                    {
                        group["uiControlState_LI"] = 1;
                    }
                    else
                    {
                        group["uiControlState_LI"] = 1;
                    }
                }

                if (!status.ToLower().Equals("always active"))
                {
                    group["uiControlState"] = 1;
                }
                else
                {
                    group["uiControlState"] = 1;
                }
            }

            m_PreferenceCenterUIData["groups"] = groups;
            Preferences.Set("SolviTro_savedConsentKeys", savedConsents.ToString(Formatting.None));
            // The call order here matches bannerAccept: groups, key list, saveSDKChanges(false,
            // true), date, reconsent values and vendors.
            saveSDKChanges(false, true);
            updateLastConsentDate();
            saveConsentValuesForReconsent();
            vendorsAcceptAll();
            USStringHandler.computeAndSaveUSString();
            GPPStringHandler.computeAndSave(this.iabType);

            if (consentList.Count > 0)
            {
                addItemToSendQueue(consentList, false);
            }

            // The lists are cleared and the groups deep-copied, as in preferenceCenterRejectAll.
            clearConsentLists();
            changesPurposeConsents = (JArray)m_PreferenceCenterUIData["groups"].DeepClone();

            saveQueue.Clear();
            saveQueueLegitimateInterest.Clear();

            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);

            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

        }

        //This Method will update the UI control state for all vendors to off
        public void vendorsRejectAll()
        {
            // When IAB is disabled nothing is written, no string is rebuilt and no event is
            // raised.
            if (!isIabEnabled)
            {
                return;
            }

            // Google vendors are handled by vendorsRejectAllForGoogle. The loop below skips them
            // through isGoogleVendor.
            vendorsRejectAllForGoogle();

            ////Reject all IAB vendors
            JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();
            // Vendors that show neither toggle keep their stored selections.
            foreach (JObject vendor in vendors)
            {
                string vendorId = ((string)vendor["id"]);
                // The LI selection is turned off only for non-Google vendors that show an LI
                // toggle, and only when LIRejectAllDefaultFlow() is true, matching the group LI
                // rule.
                if (!vendor["isGoogleVendor"].ToObject<bool>() && vendor["shouldShowLegitimateInterestToggleForVendor"].ToObject<bool>())
                {

                    if(LIRejectAllDefaultFlow()) {

                        // Selections are keyed by the id read as a string, so a numeric id 755
                        // becomes key "755".
                        m_vendorLIUserSelections[vendorId] = false;

                        //The UI control has to be updated
                        vendor["vendorLegitimateInterestToggleIsOn"] = false;
                    }
                }

                // The consent selection is turned off whenever the consent toggle is shown,
                // whatever the LI flow.
                if (!vendor["isGoogleVendor"].ToObject<bool>() && vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelections[vendorId] = false;

                    //The UI control has to be updated
                    vendor["vendorConsentToggleIsOn"] = false;
                }
            }
            // Writing the array back applies the toggle changes to the vendor UI data.
            m_vendorListUIData["vendors"] = vendors;
            // Both selection objects are written as compact JSON, replacing each file's contents
            // every time this runs.
            File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsFilePath, m_vendorConsentUserSelections.ToString(Formatting.None));
            File.WriteAllText(m_SolviTro_vendorLIUserSelectionsFilePath, m_vendorLIUserSelections.ToString(Formatting.None));
            // The consent date and the TCF2 strings are refreshed from the new selections, and
            // then the vendor list event is raised.
            updateLastConsentDate();
            buildTCF2Strings();
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
        }
    }

}
