/*
 * Applies a user's consent choices for purposes, IAB vendors and Google vendors. Queued or bulk
 * vendor choices are copied into the selection objects, mirrored onto the toggle flags of the
 * vendor list UI data, and written as compact JSON to one file per kind. saveChanges is the main
 * path: it flushes vendor queues (Google first), hands the purpose queues to disk and server, then
 * regenerates the TCF, US and GPP strings, stores reconsent values and snapshots the UI data. The
 * TCF builder gathers header fields and consent arrays into one JObject for the encoder, writes
 * the Google additional-consent string, and publishes the TC string through
 * SolviTroEventsSubscription. The vendor methods and the TCF builders return at once when
 * isIabEnabled is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Security.Cryptography;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Sets consent to false for each Google vendor whose consent toggle is shown, in both the
        /// Google selection object and the UI entry, then persists only the Google selection file;
        /// the consent date and TCF strings are not touched here.
        /// </summary>
        public void vendorsRejectAllForGoogle()
        {
            if (isIabEnabled == false)
                return;

            // The array's entries are edited in the loop and the array is assigned back to
            // m_vendorListUIData["vendors"] afterwards, so the UI toggle flags match the stored
            // selections.
            JArray googleVendors = m_vendorListUIData["vendors"].ToObject<JArray>();

            foreach (JObject vendor in googleVendors)
            {
                // The id becomes the property name in the selection object, so vendor 755 is
                // stored under key "755".
                string googleVendorID = vendor["id"].ToString();

                // reject only if google vendor and consent toggle is available
                if (vendor["isGoogleVendor"].ToObject<bool>() && vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelectionsForGoogle[googleVendorID] = false;

                    //Ui values
                    vendor["vendorConsentToggleIsOn"] = false; // UI toggle is false
                }

            }
            m_vendorListUIData["vendors"] = googleVendors;
            // Serialized without indentation; File.WriteAllText replaces the file's whole contents
            // on each call.
            File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath, m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));
        }

        /// <summary>
        /// Accepts every vendor whose toggles are shown: Google vendors through
        /// vendorsAcceptAllForGoogle, then non-Google vendors for both legitimate interest and
        /// consent. It then persists both files, refreshes the consent date, rebuilds the TC string
        /// and tells the UI the vendor list changed.
        /// </summary>
        public void vendorsAcceptAll()
        {
            if (isIabEnabled == false)
                return;

            // Must run before the array is read below, because it stores its Google toggle changes
            // into m_vendorListUIData["vendors"]. Reading afterwards keeps those changes when this
            // method writes the array back.
            vendorsAcceptAllForGoogle();

            JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();

            foreach (JObject vendor in vendors)
            {
                string vendorId = vendor["id"].ToString();

                // Each flag is set only where its toggle is shown, so a vendor that offers consent
                // but no legitimate interest gets only its m_vendorConsentUserSelections entry set
                // to true.
                if (vendor["isGoogleVendor"].ToObject<bool>() == false && vendor["shouldShowLegitimateInterestToggleForVendor"].ToObject<bool>())
                {
                    m_vendorLIUserSelections[vendorId] = true;

                    //Ui values
                    vendor["vendorLegitimateInterestToggleIsOn"] = true;
                }

                if (vendor["isGoogleVendor"].ToObject<bool>() == false && vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelections[vendorId] = true;

                    //Ui values
                    vendor["vendorConsentToggleIsOn"] = true;
                }
            }
            m_vendorListUIData["vendors"] = vendors;
            File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsFilePath, m_vendorConsentUserSelections.ToString(Formatting.None));
            File.WriteAllText(m_SolviTro_vendorLIUserSelectionsFilePath, m_vendorLIUserSelections.ToString(Formatting.None));
            // The TC string is rebuilt only after all selections and files are updated, and the UI
            // event is raised last.
            updateLastConsentDate();
            buildTCF2Strings();
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
        }

        /// <summary>
        /// Sets consent to true for each Google vendor whose consent toggle is shown, then persists
        /// the Google selection file. Unlike vendorsAcceptAll, it neither updates the consent date
        /// nor rebuilds strings.
        /// </summary>
        public void vendorsAcceptAllForGoogle()
        {
            if (isIabEnabled == false)
                return;

            JArray googleVendors = m_vendorListUIData["vendors"].ToObject<JArray>();

            foreach (JObject vendor in googleVendors)
            {
                string googleVendorID = vendor["id"].ToString();

                // accept only if google vendor and consent toggle is available
                if (vendor["isGoogleVendor"].ToObject<bool>() && vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelectionsForGoogle[googleVendorID] = true;

                    //Ui values
                    vendor["vendorConsentToggleIsOn"] = true;
                }
            }
            m_vendorListUIData["vendors"] = googleVendors;
            File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath, m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));
        }

        /// <summary>
        /// Commits the preference center in a fixed order: flush the SDK and vendor queues, persist
        /// and send the purpose queues, rebuild the TCF, US and GPP strings, report state, store
        /// reconsent values, then snapshot the UI data and raise the change events.
        /// </summary>
        public void saveChanges()
        {
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.prefCenter_saveChanges_onClick);
            saveSDKChanges(false,false);
            Preferences.Set("SolviTro_lastInteraction", "Preference Center - Confirm");
            // save vendor changes to disk 
            saveVendorChanges();

            // Shallow copies are handed on so the originals can be cleared right afterwards
            // without emptying the tables given to saveLIQueueToDisk and
            // enQueueItemsToSendToServer.
            Hashtable saveQueue_fileLocal = (Hashtable)this.saveQueue.Clone();
            Hashtable saveQueueLegitimateInterest_fileLocal = (Hashtable)this.saveQueueLegitimateInterest.Clone();
            // When both queues are empty, nothing is written or enqueued, but the string
            // rebuilding below still runs.
            if (saveQueue_fileLocal.Keys.Count > 0 || saveQueueLegitimateInterest_fileLocal.Keys.Count > 0)
            {
                this.saveLIQueueToDisk(saveQueueLegitimateInterest_fileLocal);
                this.enQueueItemsToSendToServer(saveQueue_fileLocal, true);

                this.saveQueue.Clear();
                this.saveQueueLegitimateInterest.Clear();
            }

            buildTCF2Strings();
            // US string
            USStringHandler.computeAndSaveUSString();

            GPPStringHandler.computeAndSave(iabType);

            // send updated states to server
            sendCurrentStateToSolviTro();
            // consentanalytics save changes
            updateLastConsentDate();
            // Stores each group's current UI state as reconsent values before clearConsentLists
            // runs.
            saveConsentValuesForReconsent();
            clearConsentLists();
            // Deep copies are stored so later edits to the live UI data do not alter these saved
            // copies; each snapshot is skipped when its UI data is null.
            if (this.m_PreferenceCenterUIData != null)
                this.changesPurposeConsents = (JArray)this.m_PreferenceCenterUIData?["groups"].DeepClone();
            if (this.m_vendorListUIData != null)
                this.changesVendorConsents = (JArray)this.m_vendorListUIData?["vendors"].DeepClone();
            // raise UI event

            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
            // The groups-changed notification goes straight to SolviTroEventsSubscription, and the
            // null-conditional Invoke does nothing when no handler is attached.
            SolviTroEventArgs props = new SolviTroEventArgs();
            props.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, props);
        }

        /// <summary>
        /// Flushes queued vendor choices, keyed by vendor id string with bool values, into the
        /// consent and LI selection objects and the non-Google UI toggles, then persists both files
        /// and clears the queues. Google choices are flushed first, by saveVendorChangesForGoogle.
        /// </summary>
        public void saveVendorChanges()
        {
            if (isIabEnabled == false)
                return;

            saveVendorChangesForGoogle();

            // These are references to the live queues, not copies, so the Clear calls below empty
            // the fields themselves.
            Hashtable saveVendorConsent_fileLocal = this.saveQueueVendorConsent;
            Hashtable saveVendorLegitimateInterest_fileLocal = this.saveQueueVendorLegitimateInterest;
            
            if (saveVendorConsent_fileLocal.Keys.Count > 0 || saveVendorLegitimateInterest_fileLocal.Keys.Count > 0)
            {
                JArray googleVendors = m_vendorListUIData["vendors"].ToObject<JArray>();
                foreach (String key in saveVendorConsent_fileLocal.Keys)
                {
                    this.m_vendorConsentUserSelections[key] = (bool)saveVendorConsent_fileLocal[key];
                    // int.Parse turns key "755" into the filter "$.[?(@.id==755)]", which matches
                    // entries whose id is 755; a non-numeric key throws FormatException.
                    IEnumerable<JToken> jsonObjects = googleVendors.SelectTokens("$.[?(@.id==" + int.Parse(key) + ")]");
                    foreach (JToken vendorObject in jsonObjects)
                    {
                        // The selection object is updated for every queued key, but the UI toggle
                        // is updated only for a matching entry that is not a Google vendor.
                        if (vendorObject[("isGoogleVendor")].ToObject<bool>() == false)
                        {
                            vendorObject[("vendorConsentToggleIsOn")] = (bool)saveVendorConsent_fileLocal[key];
                        }
                    }
                }
                foreach (String key in saveVendorLegitimateInterest_fileLocal.Keys)
                {
                    this.m_vendorLIUserSelections[key] = (bool)saveVendorLegitimateInterest_fileLocal[key];
                    IEnumerable<JToken> jsonObjects = googleVendors.SelectTokens("$.[?(@.id==" + int.Parse(key) + ")]");
                    foreach (JToken vendorObject in jsonObjects)
                    {
                        if (vendorObject[("isGoogleVendor")].ToObject<bool>() == false)
                        {
                            vendorObject[("vendorLegitimateInterestToggleIsOn")] = (bool)saveVendorLegitimateInterest_fileLocal[key];
                        }
                    }
                }

                // The edited array is assigned back only when at least one queue had entries.
                m_vendorListUIData["vendors"] = googleVendors;
                // write vendor user selections of vendor consent/li separetly to disk in case other publishers want to build their own strings
                File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsFilePath, m_vendorConsentUserSelections.ToString(Formatting.None));
                File.WriteAllText(m_SolviTro_vendorLIUserSelectionsFilePath, m_vendorLIUserSelections.ToString(Formatting.None));

                saveQueueVendorConsent.Clear();
                saveQueueVendorLegitimateInterest.Clear();

                // The consent date changes only when some vendor choice was queued, but the
                // vendor-list event below is raised either way.
                updateLastConsentDate();
            }
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
        }

        /// <summary>
        /// Follows the same flow as saveVendorChanges, but only for the Google consent queue; no
        /// legitimate-interest queue is handled for Google vendors.
        /// </summary>
        public void saveVendorChangesForGoogle()
        {
            if (isIabEnabled == false)
                return;
            Hashtable saveQueueVendorConsentForGoogle = this.saveQueueGoogleVendorConsent;

            if (saveQueueVendorConsentForGoogle.Keys.Count > 0)
            {
                JArray googleVendors = m_vendorListUIData["vendors"].ToObject<JArray>();
                foreach (String key in saveQueueVendorConsentForGoogle.Keys)
                {
                    this.m_vendorConsentUserSelectionsForGoogle[key] = (bool)saveQueueVendorConsentForGoogle[key];
                    IEnumerable<JToken> jsonObjects = googleVendors.SelectTokens("$.[?(@.id==" + int.Parse(key) + ")]");
                    foreach (JToken vendorObject in jsonObjects)
                    {
                        // Only entries flagged as Google vendors get their toggle changed, the
                        // reverse of the filter in saveVendorChanges.
                        if (vendorObject[("isGoogleVendor")].ToObject<bool>())
                        {
                            vendorObject[("vendorConsentToggleIsOn")] = (bool)saveQueueVendorConsentForGoogle[key];
                        }
                    }
                }
                m_vendorListUIData["vendors"] = googleVendors;
                File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath, m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));
                // Clearing through the local reference empties saveQueueGoogleVendorConsent
                // itself, since no copy was made.
                saveQueueVendorConsentForGoogle.Clear();
            }
        }

        // set the ccpa toggle as per the consent state sotored for reconsent category
        internal void updateCCPAToogle()
        {
            // Walks every group and re-queues its stored reconsent state as consent and LI values;
            // only a stored status equal to 1 becomes true, and any other value becomes false.
            JArray groupsJsonArray = (JArray)m_PreferenceCenterUIData["groups"];

            foreach (JObject group in groupsJsonArray)
            {
                string groupId = group["OptanonGroupId"].ToString();

                // Children are the groups whose Parent equals this group's OptanonGroupId; the id
                // is spliced into a quoted filter, for example "$.[?(@.Parent=='C0002')]".
                IEnumerable<JToken> childGroups = groupsJsonArray.SelectTokens("$.[?(@.Parent=='" + groupId + "')]");
                if (childGroups.Count() > 0)
                {
                    // For a parent, consent is read from each child's stored state, while LI is
                    // read for the parent's groupId, and both update calls run once per child with
                    // the parent's groupId.
                    foreach (JObject childGroup in childGroups)
                    {
                        string childGroupId = childGroup["OptanonGroupId"].ToString();
                        var consentVal = getConsentStatusForReconsentCategory(childGroupId).Equals(1);
                        var liConsentVal = getConsentStatusForReconsentLICategory(groupId).Equals(1);
                        updateConsentValueForCategory(groupId, consentVal, true); // this updates the queue for consent
                        updateConsentValueForCategoryLegitimateInterest(groupId, liConsentVal); // this updates the queue for LI consent
                    }
                }
                else
                {
                    var consentVal = getConsentStatusForReconsentCategory(groupId).Equals(1);
                    var liConsentVal = getConsentStatusForReconsentLICategory(groupId).Equals(1);
                    updateConsentValueForCategory(groupId, consentVal, true); // this updates the queue for consent
                    updateConsentValueForCategoryLegitimateInterest(groupId, liConsentVal); // this updates the queue for LI consent
                }
            }
        }

        // update ccpa string based on the groups data
        public void writeCCPAStringToDisk()
        {
            // Returns with nothing stored when MobileData or its ccpaData is missing; otherwise
            // the computeCCPA flag is saved before anything else.
            JObject mTemp = MobileData;

            if (mTemp != null)
            {
                JObject ccpaObject = (JObject)mTemp["ccpaData"];

                if (ccpaObject == null)
                {
                    return;
                }

                bool computeccpa = (bool)ccpaObject["computeCCPA"];
                Preferences.Set(OTCoreConstants.COMPUTE_CCPA, computeccpa);
                // When computation is disabled or the parent category is empty, any stored CCPA
                // string is removed and the method returns before the GPP step.
                if ((computeccpa == false) || ((string)ccpaObject["parentCCPACategory"] == ""))
                {
                    Preferences.Remove(OTCoreConstants.CCPA_Key);
                    return;
                }
                //correct version of ccpa string
                if (computeccpa)
                {
                    string dataSaleState = "?";
                    JArray groupsJsonArray = (JArray)m_PreferenceCenterUIData["groups"];
                    string ccpaParentCategory = (string)ccpaObject["parentCCPACategory"];
                    // The parent category is matched by CustomGroupId; if no group matches,
                    // dataSaleState stays "?" and the opt-out character below becomes "N".
                    JToken parentCategoryToken = groupsJsonArray.SelectTokens("$.[?(@.CustomGroupId=='" + ccpaParentCategory + "')]").FirstOrDefault();
                    if (parentCategoryToken != null)
                    {
                        dataSaleState = ((int)parentCategoryToken["uiControlState"] == 1) ? "active" : "inactive";
                    }
                    //compute ccpa states
                    string dataSaleOptOut = dataSaleState == "inactive" ? "Y" : "N";
                    string uspApiVersion = "1";
                    // Builds four characters: version, notice, opt-out and LSPA. Example: notice
                    // true, parent uiControlState 0 (inactive) and LSPA false give "1YYN"; a
                    // uiControlState of 1 gives "1YNN".
                    string combinedSig = uspApiVersion + ((bool)ccpaObject["ccpaExpNotice"] ? "Y" : "N") + dataSaleOptOut + ((bool)ccpaObject["ccpaLspa"] ? "Y" : "N");

                    Preferences.Set(OTCoreConstants.CCPA_Key, combinedSig);
                    // The separately keyed US privacy string is removed once the new value is
                    // stored under CCPA_Key.
                    Preferences.Remove(TELDANIXEnums.IABGPPUSPKeys.uspString.getValue());
                    TELDANIX_logger("IABUSPrivacy_String -> " + combinedSig);
                }
                // migrate to GPP before saving changes from user actions
                GPPMigration.migrateTCFKeysToGPP(false);

                // Runs after the migration call above and, like it, only when computeCCPA is true
                // and a parent category is set; the event then tells consumers that new values
                // exist.
                GPPStringHandler.computeAndSave(iabType);
                raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
            }
        }

        /// <summary>
        /// Builds the Google additional-consent string from the saved Google vendor consents,
        /// stores it under IABTCF_AddtlConsent and raises cmp_IABTCF_AddtlConsentAvail. Any
        /// exception, such as one caused by a missing googleVendors section, is only logged by its
        /// message.
        /// </summary>
        internal void writeIABTCF_AddtlConsent()
        {
            try
            {
                if (isIabEnabled == false)
                {
                    return;
                }
                // When the template does not show Google vendors, the stored value is left
                // unchanged and no event is raised.
                JObject googleVendors = this.MobileData["preferenceCenterData"]["googleVendors"]["general"].ToObject<JObject>();
                if (!googleVendors["show"].ToObject<bool>())
                {
                    TELDANIX_logger("IABTCF_AddtlConsent ->Google vendor is not enabled for this template");
                    return;
                }
                // compute addl consent string
                JObject savedConsents = getSavedGoogleVendorConsents();
                // Starts as "1~" and appends the ids of consented vendors joined by dots; the
                // length check skips the dot before the first id. Example:
                // {"89":true,"91":false,"140":true} gives "1~89.140", and with no consents the
                // value stays "1~".
                string addlConsentValue = "1~";
                foreach (JToken child in savedConsents.Children())
                {
                    // For a top-level property, Path is the property name, which serves both as
                    // the id and as the key for reading the value back.
                    string googleVendorId = child.Path;
                    bool consentValue = savedConsents[googleVendorId].ToObject<bool>();
                    if (consentValue)
                    {
                        if (addlConsentValue.Length > 2)
                        {
                            addlConsentValue += ".";
                        }
                        addlConsentValue += googleVendorId;
                    }
                }

                Preferences.Set("IABTCF_AddtlConsent", addlConsentValue);
                TELDANIX_logger("IABTCF_AddtlConsent ->" + addlConsentValue);
                SolviTroEventArgs props = new SolviTroEventArgs();
                props.eventName = SolviTroEvent.EventNamesEnum.cmp_IABTCF_AddtlConsentAvail;
                props.eventPropertybag = new JObject();
                props.eventPropertybag["IABTCF_AddtlConsent"] = addlConsentValue;
                SolviTroEventsSubscription?.Invoke(this, props);
            }
            catch (Exception ex)
            {
                TELDANIX_logger("IABTCF_AddtlConsent ->" + ex.Message);
            }
        }

        /// <summary>
        /// Stores each group's UI state as an integer in Preferences under a prefix plus its
        /// CustomGroupId; int.Parse throws if a state is not an integer string.
        /// </summary>
        internal void saveConsentValuesForReconsent()
        {
            JArray groupsJsonArray = (JArray)m_PreferenceCenterUIData["groups"];

            foreach (JToken group in groupsJsonArray)
            {
                string groupName = group[("CustomGroupId")].ToString();

                // Groups whose Status is exactly "always active" get no consent key, but their LI
                // state is still stored when present.
                if (!group[("Status")].ToString().Equals("always active"))
                {
                    string key = ("SolviTroReconsent_" + groupName);
                    int value = int.Parse(group[("uiControlState")].ToString());
                    Preferences.Set(key, value);
                }
                // store for LI if not null
                if (group[("uiControlState_LI")] != null)
                {
                    string key = ("SolviTroReconsentLI_" + groupName);
                    int value = int.Parse(group[("uiControlState_LI")].ToString());
                    Preferences.Set(key, value);
                }
            }
        }

        /// <summary>
        /// Collects the TCF v2 header fields and consent arrays into one JObject, encodes it with
        /// TCFv2Encoder, writes the Google additional-consent string, then publishes the TC string
        /// in the cmp_TCFV2StringAvail event.
        /// </summary>
        private void buildTCF2Strings()
        {
            if (isIabEnabled == false)
            {
                return;
            }
            JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();
            JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
            JObject prefData = culture.GetValue("DomainData").ToObject<JObject>();

            string iabJson = TELDANIXEnums.IABTCFJson.IABV2Data.getValue();
            // For the TCF 2.2 prefix, the IAB2V2Data domain key is read instead of IABV2Data; the
            // same test later picks UseNonStandardTexts over UseNonStandardStacks.
            if (iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2))
            {
                iabJson = TELDANIXEnums.IABTCFJson.IAB2V2Data.getValue();
            }
            JObject iabData = domain.GetValue(iabJson).ToObject<JObject>();

            // Build Custom Variables from MobileData.json
            JObject customVariables = new JObject();
            customVariables["Version"] = 2;
            // Created and LastUpdated are both the current UTC date with the time at midnight, so
            // every save on the same UTC day gives the same timestamps.
            customVariables["Created"] = DateTime.Now.ToUniversalTime().Date;
            customVariables["LastUpdated"] = DateTime.Now.ToUniversalTime().Date;
            customVariables["CmpId"] = iabData["cmpId"].ToObject<int>();
            customVariables["CmpVersion"] = iabData["cmpVersion"].ToObject<int>();
            customVariables["ConsentScreen"] = iabData["consentScreen"].ToObject<int>();
            customVariables["ConsentLanguage"] = m_languageCode;
            // A missing PublisherCC becomes an empty string rather than null.
            customVariables["PublisherCC"] = (prefData["PublisherCC"] == null ? "" : prefData["PublisherCC"].ToString());
            customVariables["VendorListVersion"] = iabData["vendorListVersion"].ToObject<int>();
            customVariables["TcfPolicyVersion"] = m_vendorList["tcfPolicyVersion"].ToObject<int>();
            customVariables["PurposesConsent"] = getConsentPurposesArrayForTCF();
            customVariables["PurposesLITransparency"] = getConsentLIArrayForTCF();
            customVariables["SpecialFeatureOptins"] = getSpecialFeatureArrayForTCF();
            customVariables["VendorConsents"] = getVendorConsentsArrayForTCF();
            customVariables["VendorLegitimateInterest"] = getVendorLiArrayForTCF();
            // Out-of-band, disclosed and allowed vendors and the custom purposes are always sent
            // empty, with a custom purpose count of 0.
            customVariables["OOBVendorsAllowed"] = new JArray();
            customVariables["DisclosedVendors"] = new JArray();
            customVariables["AllowedVendors"] = new JArray();
            customVariables["NumCustomPurposes"] = 0;
            customVariables["CustomPurposesConsent"] = new JArray();
            customVariables["CustomPurposesLITransparency"] = new JArray();
            customVariables["PurposeOneTreatment"] = 0;
            customVariables["IsServiceSpecific"] = 1;
            if (iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2))
            {
                // Set to 1 only when the domain data contains UseNonStandardStacks set to true,
                // otherwise 0.
                customVariables["UseNonStandardTexts"] = (prefData.ContainsKey("UseNonStandardStacks") && prefData["UseNonStandardStacks"].ToObject<bool>() == true) ? 1 : 0;
            }
            else
                customVariables["UseNonStandardStacks"] = 0;
            customVariables["gdprApplies"] = 1; //always applicable for EU
            // Build Pub restrictions
            customVariables["PublisherRestrictions"] = prefData.GetValue("publisher")?.ToObject<JObject>()?.GetValue("restrictions")?.ToObject<JObject>();

            customVariables["maxVendorIDFromVendorList"] = this.m_maxVendorIDFromVendorList;
            
            // encode
            string encodeString = TCFv2Encoder.buildStringFromValues(customVariables);
            // write IABTCF_AddtlConsent
            writeIABTCF_AddtlConsent();
            // raise event
            SolviTroEventArgs props = new SolviTroEventArgs();
            // Any additional-consent event from writeIABTCF_AddtlConsent has already been raised,
            // so handlers receive it before the TC string.
            props.eventName = SolviTroEvent.EventNamesEnum.cmp_TCFV2StringAvail;
            props.eventPropertybag = new JObject();
            props.eventPropertybag["TCString"] = encodeString;
            SolviTroEventsSubscription?.Invoke(this, props);
        }

        /// <summary>
        /// Returns true when the JSONPath matches at least one token; Any stops at the first match.
        /// </summary>
        public bool PathExists(JObject obj, string path)
        {
            IEnumerable<JToken> jsonObjects = obj.SelectTokens(path);
            return jsonObjects.Any();
        }
    }
}
