/*
 * Builds one combined consent string from separate strings kept in preferences and writes it back,
 * together with its header version, the IDs of the included sections and the IDs that count as
 * active. computeAndSave drives the work: setupListOfSections gathers each non-empty stored string
 * by section ID, GPPHeader encodes a header from those IDs, and the section strings follow the
 * header, joined with "~". The saved ID list is read again on the next run by
 * gppAlreadyIncludesTCString, so one call's output decides whether the TCF string stays in the
 * next one. All state lives in the shared preferences store, and any early return leaves the
 * previously saved keys as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolviTro
{
    public class GPPStringHandler
    {
        private static string separator = "~";
        /// <summary>
        /// Captured once, when the type is first used; replacing SharedVariables.Preferences later
        /// does not change the store this class reads and writes.
        /// </summary>
        private static IPreferences Preferences = SharedVariables.Preferences;

        private static bool isGPPEnabled
        {
            get { return Preferences.Get(OTCoreConstants.IS_GPP_ENABLED, false); }
        }

        public static void computeAndSave(string iabType)
        {
            // The flag defaults to false, so with no stored flag nothing is computed and the
            // earlier saved values stay.
            if (!isGPPEnabled)
                return;

            Dictionary<TELDANIXEnums.GPPSectionID, string> listOfSections = setupListOfSections(iabType);
            if (!(listOfSections.Count() > 0))
                return;

            GPPHeader header = GPPHeader.setupEncodedHeader(listOfSections.Keys.ToArray());
            if (header == null)
                return;

            string encodedHeader = header.constructHeader();
            if (string.IsNullOrEmpty(encodedHeader))
                return;

            // Ordering by key sorts on the enum's numeric value, the same order used for
            // headerSections and the active list, so the nth string lines up with the nth ID
            // however the dictionary happened to be filled.
            string encodedSections = string.Join(
                separator,
                listOfSections.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value)
            );
            string encodedString = encodedHeader + separator + encodedSections;
            if (string.IsNullOrEmpty(encodedString))
                return;

            Preferences.Set(TELDANIXEnums.IABGPPKeys.gppString.getValue(), encodedString);
            Preferences.Set(TELDANIXEnums.IABGPPKeys.headerVersion.getValue(), header.version);
            // Integer IDs joined with "_", for example three sections give "a_b_c";
            // gppAlreadyIncludesTCString reads this value back on the next call.
            string headerSections = string.Join(
                "_",
                listOfSections.OrderBy(kvp => kvp.Key).Select(kvp => (int)kvp.Key)
            );
            Preferences.Set(TELDANIXEnums.IABGPPKeys.headerSections.getValue(), headerSections);

            List<TELDANIXEnums.GPPSectionID> rawSectionsPayload = listOfSections
                .OrderBy(kvp => kvp.Key)
                .Select(kvp => kvp.Key)
                .ToList();
            // The active list is a subset of the included IDs and keeps their ascending order.
            List<int> cmpSectionIDsSent = setupListOfActiveSections(rawSectionsPayload, iabType);
            Preferences.Set(
                TELDANIXEnums.IABGPPKeys.activeSections.getValue(),
                string.Join("_", cmpSectionIDsSent)
            );
        }

        private static Dictionary<
            TELDANIXEnums.GPPSectionID,
            string
        > setupListOfSections(string iabType)
        {
            Dictionary<TELDANIXEnums.GPPSectionID, string> listOfSections = new Dictionary<
                TELDANIXEnums.GPPSectionID,
                string
            >();

            // The TCF string is added only when it is non-empty and either the last saved ID list
            // already had it or iabType is an IAB template; so once included, it keeps being
            // included after iabType changes, as long as the string stays stored.
            string tcfString = Preferences.Get(CommonTCFKeys.iabTcf2TCString.GetRawValue(), null);
            if (!string.IsNullOrEmpty(tcfString) && (gppAlreadyIncludesTCString() || isIABTemplate(iabType)))
                listOfSections[TELDANIXEnums.GPPSectionID.tcfeuv2] = tcfString;

            // The fallback equals the value skipped below, so an absent key and a stored "1---"
            // both leave this section out.
            string uspString = Preferences.Get(
                TELDANIXEnums.IABGPPUSPKeys.uspString.getValue(),
                "1---"
            );
            if (!uspString.Equals("1---"))
                listOfSections[TELDANIXEnums.GPPSectionID.upsv1] = uspString;

            string usnatString = Preferences.Get(
                TELDANIXEnums.IABGPPKeys.usnatString.getValue(),
                null
            );
            if (!string.IsNullOrEmpty(usnatString))
                listOfSections[TELDANIXEnums.GPPSectionID.usnat] = usnatString;

            string uscaString = Preferences.Get(TELDANIXEnums.IABGPPKeys.uscaString.getValue(), null);
            if (!string.IsNullOrEmpty(uscaString))
                listOfSections[TELDANIXEnums.GPPSectionID.usca] = uscaString;

            string usvaString = Preferences.Get(TELDANIXEnums.IABGPPKeys.usvaString.getValue(), null);
            if (!string.IsNullOrEmpty(usvaString))
                listOfSections[TELDANIXEnums.GPPSectionID.usva] = usvaString;

            string uscoString = Preferences.Get(TELDANIXEnums.IABGPPKeys.uscoString.getValue(), null);
            if (!string.IsNullOrEmpty(uscoString))
                listOfSections[TELDANIXEnums.GPPSectionID.usco] = uscoString;

            string usutString = Preferences.Get(TELDANIXEnums.IABGPPKeys.usutString.getValue(), null);
            if (!string.IsNullOrEmpty(usutString))
                listOfSections[TELDANIXEnums.GPPSectionID.usut] = usutString;

            string usctString = Preferences.Get(TELDANIXEnums.IABGPPKeys.usctString.getValue(), null);
            if (!string.IsNullOrEmpty(usctString))
                listOfSections[TELDANIXEnums.GPPSectionID.usct] = usctString;

            return listOfSections;
        }

        /// <summary>
        /// Keeps each included ID whose condition holds, so a section can be encoded in the string
        /// yet not be listed as active; for example a TCF string carried over from an earlier run
        /// while iabType is no longer an IAB template.
        /// </summary>
        private static List<int> setupListOfActiveSections(
            List<TELDANIXEnums.GPPSectionID> listOfSections,
            string iabType
        )
        {
            List<int> cmpActiveSectionsID = new List<int>();
            // Null when no rule type is saved; then no state section matches, and only tcfeuv2,
            // upsv1 and, through the general flag, usnat can become active.
            string ruleDetailsType = Preferences.Get(OTCoreConstants.RULE_DETAILS_TYPE, null);

            foreach (TELDANIXEnums.GPPSectionID item in listOfSections)
            {
                switch (item)
                {
                    // Singular Sections
                    case TELDANIXEnums.GPPSectionID.tcfeuv2:
                        if (isIABTemplate(iabType))
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.tcfeuv2);
                        break;
                    case TELDANIXEnums.GPPSectionID.upsv1:
                        if (Preferences.Get(OTCoreConstants.COMPUTE_CCPA, false))
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.upsv1);
                        break;

                    case TELDANIXEnums.GPPSectionID.usnat:
                        // A missing general block counts as false.
                        bool useGPPUSNational = GPPMobileDataModel.general?.useGPPUSNational ?? false;
                        if (
                            ruleDetailsType == TELDANIXEnums.USTemplate.national.getValue()
                            || useGPPUSNational
                        )
                        {
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.usnat);
                        }
                        break;
                    case TELDANIXEnums.GPPSectionID.usca:
                        if (
                            ruleDetailsType == TELDANIXEnums.USTemplate.california.getValue()
                            || ruleDetailsType == TELDANIXEnums.USTemplate.ccpa.getValue()
                        )
                        {
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.usca);
                        }
                        break;

                    // US State Sections.
                    // Include section IF matching template is selected
                    case TELDANIXEnums.GPPSectionID.usva:
                        if (ruleDetailsType == TELDANIXEnums.USTemplate.virginia.getValue())
                        {
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.usva);
                        }
                        break;
                    case TELDANIXEnums.GPPSectionID.usco:
                        if (ruleDetailsType == TELDANIXEnums.USTemplate.colorado.getValue())
                        {
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.usco);
                        }
                        break;
                    case TELDANIXEnums.GPPSectionID.usut:
                        if (ruleDetailsType == TELDANIXEnums.USTemplate.utah.getValue())
                        {
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.usut);
                        }
                        break;
                    case TELDANIXEnums.GPPSectionID.usct:
                        if (ruleDetailsType == TELDANIXEnums.USTemplate.connecticut.getValue())
                        {
                            cmpActiveSectionsID.Add((int)TELDANIXEnums.GPPSectionID.usct);
                        }
                        break;
                }
            }

            return cmpActiveSectionsID;
        }

        private static bool gppAlreadyIncludesTCString()
        {
            // Reads the list saved by the previous computeAndSave, not the one being built in this
            // call.
            string? activeSections = Preferences.Get(TELDANIXEnums.IABGPPKeys.headerSections.getValue(), null);
            // Splitting on "_" compares whole tokens, so an ID appearing only inside a longer
            // number does not match: a saved "12_7" does not contain an ID of 2.
            return !string.IsNullOrEmpty(activeSections) && activeSections.Split('_').Contains(((int)TELDANIXEnums.GPPSectionID.tcfeuv2).ToString());
        }

        /// <summary>
        /// Accepts the prefix for either of the two versions; any other value, null included, gives
        /// false.
        /// </summary>
        private static bool isIABTemplate(string iabType)
        {
            return iabType == TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2)
                || iabType == TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2);
        }
    }
}
