/*
 * Fills in vendor counts for a preference-center JSON payload, editing the passed object in place.
 * The description's [VENDOR_NUMBER] placeholder gets the number of shown, non-Google vendors. When
 * iabType matches the V2_2 IAB prefix, the code tallies vendors per purpose, feature and stack
 * into static fields, links child groups to their parents, recomputes parent totals as
 * distinct-vendor counts, and then writes localized VendorsCount text into each group.
 * getVendorCount reads those same static fields, so it reflects only the most recent V2_2 run and
 * returns -1 before any such run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Net.Http;
using Foundation;
using System.Net.Http;
using UIKit;

using Newtonsoft.Json.Linq;

namespace SolviTro;


public static class PCHelper
{
    /// <summary>
    /// These fields are shared by the entry point, its helpers and getVendorCount. The LI flag is
    /// set on every call, but the dictionary, the tallies and groups are replaced only on the V2_2
    /// path.
    /// </summary>
    private static bool _shouldPAllowLI;
    private static Dictionary<string, List<string>> _iabParentChildDict;
    /// <summary>
    /// The tally object holds one sub-object per IAB type, each mapping type-id strings to vendor
    /// counts, plus a single integer under the STACK key.
    /// </summary>
    private static JObject vendorsCount;
    private static JToken groups;

    // returns preference center with description text replaced for tcf2
    public static JObject updateDataForPreferenceCenter(JObject serverData, JObject preferenceCenterUIData, JObject vendorList, string iabType, bool shouldPAllowLI)
    {
        try
        {
            _shouldPAllowLI = shouldPAllowLI;

            // This is the same reference as the argument, not a copy, so every edit below lands in
            // the caller's object. If an exception escapes, that object may already be partly
            // changed.
            var preferenceCenterData = preferenceCenterUIData;
            var vendors = vendorList?.GetValue("vendors").ToObject<JArray>();
            var vendorCount = "";
            if (vendors != null)
            {
                // Counts the vendors with shouldShowVendor true that are not Google vendors. Every
                // tally below applies the same filter.
                var filteredVendors = vendors.Count((JToken vendor) => (bool)vendor["shouldShowVendor"] && !(bool)vendor["isGoogleVendor"]);
                vendorCount = filteredVendors.ToString();
            }
            // With no vendor list the placeholder becomes empty bold tags, and the group count pass
            // below counts no vendors.
            preferenceCenterData["descriptionText"] = preferenceCenterData["descriptionText"]?.ToString().Replace("[VENDOR_NUMBER]", ("<b>" + vendorCount + "</b>"));

            // Only this branch computes per-group counts; for any other iabType the else branch
            // clears every group's VendorsCount.
            if (iabType == TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2))
            {
                var culture = serverData.GetValue("culture").ToObject<JObject>();
                var domainData = culture.GetValue("DomainData").ToObject<JObject>();
                var stackPurposes = new List<string>();
                // The tally is rebuilt fresh for each run. STACK holds one number, and
                // getVendorCount returns that number for every stack group.
                vendorsCount = new JObject();
                vendorsCount[TELDANIXEnums.IABTypes.FEATURE.getValue()] = new JObject();
                vendorsCount[TELDANIXEnums.IABTypes.PURPOSE.getValue()] = new JObject();
                vendorsCount[TELDANIXEnums.IABTypes.SPL_FEATURE.getValue()] = new JObject();
                vendorsCount[TELDANIXEnums.IABTypes.SPL_PURPOSE.getValue()] = new JObject();
                vendorsCount[TELDANIXEnums.IABTypes.COOKIE.getValue()] = new JObject();
                vendorsCount[TELDANIXEnums.IABTypes.STACK.getValue()] = 0;
                groups = preferenceCenterData["groups"];
                _iabParentChildDict = new Dictionary<string, List<string>>();
                // The first pass covers child groups, those with a non-empty Parent. Children
                // under a STACK parent record their type-id key in stackPurposes, and other
                // children are linked to their parent in _iabParentChildDict.
                foreach (var group in groups)
                {
                    if (group["Parent"].ToString() != "")
                    {

                        string groupType = group["Type"]?.ToString();
                        int? i1 = groupType?.IndexOf('_');
                        if (i1 != -1)
                        {
                            // Takes everything after the first underscore, so a Type of
                            // X_SPL_PURPOSE yields SPL_PURPOSE. In the STACK branch, Enum.Parse
                            // throws if the result is not an IABTypes member name, and that
                            // exception goes to the catch block.
                            string purposeType = groupType.Substring((int)i1 + 1);
                            string group_customGroupId = group["CustomGroupId"]?.ToString();
                            // Takes the second underscore-separated segment of CustomGroupId, so
                            // X_3 gives 3. An id with no underscore gives null, and the group is
                            // skipped.
                            string group_typeId = group_customGroupId?.Split('_').Length >= 2 ? group_customGroupId.Split('_')[1] : null;
                            if (group_typeId != null && group["Parent"].ToString().Contains(("STACK")))
                            {
                                var stackPurposeType = ((TELDANIXEnums.IABTypes)Enum.Parse(typeof(TELDANIXEnums.IABTypes), purposeType)).getValue();
                                stackPurposes.Add(stackPurposeType + "_" + group_typeId);
                            }
                            else if (group_typeId != null)
                            {
                                var parentId = group["Parent"].ToString();
                                var parentGroup = groups.Where(g => g["CustomGroupId"] != null && g["CustomGroupId"].ToString() == parentId).FirstOrDefault();
                                if (parentGroup != null && !String.IsNullOrEmpty(parentGroup["Type"].ToString()))
                                {
                                    string parentGroupType = parentGroup["Type"]?.ToString();
                                    int? i2 = parentGroupType?.IndexOf('_');
                                    string parent_customGroupId = parentGroup["CustomGroupId"]?.ToString();
                                    // These start as the parent's full Type and full
                                    // CustomGroupId. When the Type contains an underscore, both
                                    // are narrowed the same way as for the child. Otherwise a Type
                                    // such as COOKIE keeps the whole CustomGroupId as its id.
                                    string parent_typeId = parentGroupType;
                                    if (i2 != -1)
                                    {
                                        parent_typeId = parentGroupType.Substring((int)i2 + 1);
                                        string parent_customGroupId2 = parentGroup["CustomGroupId"]?.ToString();
                                        parent_customGroupId = parent_customGroupId2?.Split('_').Length >= 2 ? parent_customGroupId2.Split('_')[1] : null;
                                    }
                                    // Arguments go in the order parent type, parent id, child
                                    // type, child id, matching editIabParentChildDict's
                                    // parameters.
                                    editIabParentChildDict(parent_typeId, parent_customGroupId, purposeType, group_typeId);
                                }
                            }
                        }
                    }
                }

                // The second pass adds each shown, non-Google vendor to the feature, purpose,
                // special feature and special purpose tallies. COOKIE entries get their values
                // only from the parent recount.
                foreach (var vendor in vendors ?? new JArray())
                {
                    var currentVendor = vendor.ToObject<JObject>();
                    if (currentVendor["shouldShowVendor"].ToObject<bool>() && !currentVendor["isGoogleVendor"].ToObject<bool>())
                    {
                        calculateVendorCount(TELDANIXEnums.IABTypes.FEATURE.getValue(), currentVendor, vendorsCount, stackPurposes);
                        calculateVendorCount(TELDANIXEnums.IABTypes.PURPOSE.getValue(), currentVendor, vendorsCount, stackPurposes);
                        calculateVendorCount(TELDANIXEnums.IABTypes.SPL_FEATURE.getValue(), currentVendor, vendorsCount, stackPurposes);
                        calculateVendorCount(TELDANIXEnums.IABTypes.SPL_PURPOSE.getValue(), currentVendor, vendorsCount, stackPurposes);
                    }
                }

                // The recount must run after the per-vendor pass because it overwrites, rather
                // than adds to, the counts for parent keys.
                if (vendors != null && _iabParentChildDict.Count() > 0)
                {
                    calculateIABParentCount(vendors, vendorsCount);
                }

                // The third pass writes text only when the count is positive. Both -1 (group or
                // type not found) and 0 leave the empty string set first.
                foreach (var group in groups)
                {
                    group["VendorsCount"] = string.Empty;
                    int vendorCountInternal = getVendorCount(group["CustomGroupId"]?.ToString());
                    if (vendorCountInternal > 0)
                    {
                        string vendorCountString = domainData["PCVendorsCountText"]?.ToString();
                        string groupType = group["Type"]?.ToString();
                        int? i3 = groupType?.IndexOf('_');
                        if (i3 != -1)
                        {
                            string purposeType = groupType.Substring((int)i3 + 1);
                            // Special purposes, features and special features use their own
                            // DomainData text when it is present; PURPOSE and any other type keep
                            // PCVendorsCountText.
                            switch (purposeType)
                            {
                                case "SPL_PURPOSE":
                                    vendorCountString = domainData["PCVendorsCountSpcPurposeText"]?.ToString() ?? vendorCountString;
                                    break;
                                case "FEATURE":
                                    vendorCountString = domainData["PCVendorsCountFeatureText"]?.ToString() ?? vendorCountString;
                                    break;
                                case "SPL_FEATURE":
                                    vendorCountString = domainData["PCVendorsCountSpcFeatureText"]?.ToString() ?? vendorCountString;
                                    break;
                            }
                        }
                        group["VendorsCount"] = vendorCountString?.Replace("[VENDOR_NUMBER]",(vendorCountInternal.ToString()));
                    }
                }
            }
            else
            {
                // Payloads that are not V2_2 get an empty VendorsCount in every group, and the
                // static tallies from any earlier V2_2 call stay in place.
                foreach (var group in (preferenceCenterData["groups"]))
                    group["VendorsCount"] = string.Empty;
            }

            return preferenceCenterData;
        }
        catch (Exception e)
        {
            // Logs the failure to debug output and rethrows it to the caller.
            System.Diagnostics.Debug.WriteLine("updateDataForPreferenceCenter error: " + e.ToString());
            throw e;
        }
    }

    /// <summary>
    /// Adds one to vendorsCount[purposeType][id] for each id in the vendor's array under
    /// purposeType. For PURPOSE with LI allowed, the LEG_INT_PURPOSE ids are merged in first, and
    /// each id is counted once. For example, purposes [1,3] with LEG_INT_PURPOSE [3,7] become 1, 3,
    /// 7, so purpose 3 adds only one for this vendor.
    /// </summary>
    private static void calculateVendorCount(string purposeType, JObject currentVendor, JObject vendorsCount, List<string> stackPurposes)
    {
        var currentVendorPurpose = currentVendor[purposeType];
        IEnumerable<int> vendorConfiguredPurposes = null;
        if (currentVendorPurpose != null && currentVendorPurpose.HasValues)
        {
            vendorConfiguredPurposes = currentVendorPurpose.Values<int>();
        }

        if (purposeType.Equals(TELDANIXEnums.IABTypes.PURPOSE.getValue()) && _shouldPAllowLI)
        {
            var vendorConfiguredLIPurposes = currentVendor[TELDANIXEnums.IABTypes.LEG_INT_PURPOSE.getValue()];
            if (vendorConfiguredLIPurposes != null && vendorConfiguredLIPurposes.HasValues)
            {
                var liPurposes = vendorConfiguredLIPurposes.Values<int>();
                if (vendorConfiguredPurposes == null)
                {
                    vendorConfiguredPurposes = liPurposes;
                }
                else
                {
                    // Except drops ids that are already in the LI list, along with repeats, and
                    // Concat then adds the LI ids back, giving a union with no duplicates.
                    var unionList = vendorConfiguredPurposes.Except(liPurposes);
                    vendorConfiguredPurposes = unionList.Concat(liPurposes);
                }
            }
        }


        // these are configured purposes for current vendor and has value
        if (vendorConfiguredPurposes == null) return;

        bool wasIncluded = false;

        foreach (var purposeTypeId in vendorConfiguredPurposes)
        {
            string purposeTypeIdString = purposeTypeId.ToString();
            // A missing id entry reads as 0 through Value<int>, so the first vendor for an id sets
            // it to 1.
            vendorsCount[purposeType][purposeTypeIdString] = vendorsCount[purposeType].Value<int>(purposeTypeIdString) + 1;

            // The STACK total goes up when an id of this type, keyed as type value, underscore,
            // id, appears in stackPurposes.
            if (!wasIncluded && stackPurposes.Contains(purposeType + "_" + purposeTypeIdString))
            {
                // increment stack value only once per vendor
                vendorsCount[TELDANIXEnums.IABTypes.STACK.getValue()] = vendorsCount[TELDANIXEnums.IABTypes.STACK.getValue()].ToObject<int>() + 1;
                wasIncluded = true;
            }
        }
    }

    /// <summary>
    /// Records a parent-to-child link, with both keys in the form type value_id. Links are skipped
    /// when STACK is on either side or the parent has no id. A parent seen again gets the new child
    /// appended to its existing list.
    /// </summary>
    private static void editIabParentChildDict(string parentGroupType, string parentTypeId, string groupType, string typeId)
    {
        if (parentTypeId != null && parentGroupType != null && parentGroupType.ToLower() != TELDANIXEnums.IABTypes.STACK.getValue() && groupType.ToLower() != TELDANIXEnums.IABTypes.STACK.getValue())
        {
            var parentGroupTypeValue = string.Empty;
            var groupTypeValue = string.Empty;
            switch (parentGroupType)
            {
                case "PURPOSE":
                    parentGroupTypeValue = TELDANIXEnums.IABTypes.PURPOSE.getValue() + "_" + parentTypeId;
                    break;
                case "SPL_PURPOSE":
                    parentGroupTypeValue = TELDANIXEnums.IABTypes.SPL_PURPOSE.getValue() + "_" + parentTypeId;
                    break;
                case "FEATURE":
                    parentGroupTypeValue = TELDANIXEnums.IABTypes.FEATURE.getValue() + "_" + parentTypeId;
                    break;
                case "SPL_FEATURE":
                    parentGroupTypeValue = TELDANIXEnums.IABTypes.SPL_FEATURE.getValue() + "_" + parentTypeId;
                    break;
                // COOKIE is accepted only as a parent; the child switch has no COOKIE case.
                case "COOKIE":
                    parentGroupTypeValue = TELDANIXEnums.IABTypes.COOKIE.getValue() + "_" + parentTypeId;
                    break;
            }
            switch (groupType)
            {
                case "PURPOSE":
                    groupTypeValue = TELDANIXEnums.IABTypes.PURPOSE.getValue() + "_" + typeId;
                    break;
                case "SPL_PURPOSE":
                    groupTypeValue = TELDANIXEnums.IABTypes.SPL_PURPOSE.getValue() + "_" + typeId;
                    break;
                case "FEATURE":
                    groupTypeValue = TELDANIXEnums.IABTypes.FEATURE.getValue() + "_" + typeId;
                    break;
                case "SPL_FEATURE":
                    groupTypeValue = TELDANIXEnums.IABTypes.SPL_FEATURE.getValue() + "_" + typeId;
                    break;
            }
            if (_iabParentChildDict.ContainsKey(parentGroupTypeValue))
                _iabParentChildDict[parentGroupTypeValue].Add(groupTypeValue);
            else
                _iabParentChildDict[parentGroupTypeValue] = new List<string> { groupTypeValue };
        }

    }

    /// <summary>
    /// Replaces each parent's tally with the number of distinct vendors that use the parent id or
    /// any child id: the vendors found only under the parent plus the union of all children. For
    /// example, with parent {A,B,C} and children {B,D} and {D,E}, parent minus children is {A,C} =
    /// 2, the children's union {B,D,E} = 3, so the total is 5.
    /// </summary>
    private static void calculateIABParentCount(JArray vendors, JObject vendorsCount)
    {
        foreach (string key in _iabParentChildDict.Keys)
        {
            var parts = key.Split('_');

            if (parts.Count() < 2)
            {
                continue;
            }

            var purposeType = parts[0];
            var purposeTypeId = parts[1];

            // The list starts empty. COOKIE parents keep it empty, so their count comes from their
            // children alone.
            IEnumerable<JToken> parentvendorlist = vendors.Where(v => false);
            if (!(purposeType == TELDANIXEnums.IABTypes.COOKIE.getValue()))
            {
                // int.Parse throws on a non-numeric id.
                int intPurposeId = int.Parse(purposeTypeId);
                parentvendorlist = vendors.Where(v =>
                    v["shouldShowVendor"].ToObject<bool>() && !v["isGoogleVendor"].ToObject<bool>() &&
                    v[purposeType] != null && v[purposeType].HasValues &&
                    v[purposeType].Values<int>().Contains(intPurposeId));
                if (purposeType.Equals(TELDANIXEnums.IABTypes.PURPOSE.getValue()) && _shouldPAllowLI)
                {
                    string liType = TELDANIXEnums.IABTypes.LEG_INT_PURPOSE.getValue();
                    var parentvendorlistLI = vendors.Where(v =>
                        v["shouldShowVendor"].ToObject<bool>() && !v["isGoogleVendor"].ToObject<bool>() &&
                        v[liType] != null && v[liType].HasValues &&
                        v[liType].Values<int>().Contains(intPurposeId));
                    // Union removes vendors that appear in both lists. All tokens come from the
                    // same array, so a vendor matches itself by reference.
                    parentvendorlist = parentvendorlist.Union(parentvendorlistLI);
                }
                
            }
            IEnumerable<JToken> childvendorlisto = null;
            foreach (string value in _iabParentChildDict[key])
            {
                var str = value.Split('_');

                if (str.Count() < 2)
                {
                    continue;
                }

                var childPurposeType = str[0];
                var childPurposeTypeId = int.Parse(str[1]);

                var childvendorlist = vendors.Where(v =>
                    v["shouldShowVendor"].ToObject<bool>() && !v["isGoogleVendor"].ToObject<bool>() &&
                    v[childPurposeType] != null && v[childPurposeType].HasValues &&
                    v[childPurposeType].Values<int>().Contains(childPurposeTypeId));

                if (childPurposeType.Equals(TELDANIXEnums.IABTypes.PURPOSE.getValue()) && _shouldPAllowLI)
                {
                    string childLIType = TELDANIXEnums.IABTypes.LEG_INT_PURPOSE.getValue();
                    var childvendorlistLI = vendors.Where(v =>
                        v["shouldShowVendor"].ToObject<bool>() && !v["isGoogleVendor"].ToObject<bool>() &&
                        v[childLIType] != null && v[childLIType].HasValues &&
                        v[childLIType].Values<int>().Contains(childPurposeTypeId));
                    childvendorlist = childvendorlist.Union(childvendorlistLI);
                }
                // Vendors covered by this child are removed from the parent-only list so they are
                // not counted twice.
                parentvendorlist = parentvendorlist.Except(childvendorlist);

                if (childvendorlisto == null) childvendorlisto = childvendorlist;
                else
                {
                    var unique = childvendorlisto.Except(childvendorlist);
                    childvendorlisto = unique.Concat(childvendorlist);
                }
            }
            // The LINQ queries are deferred and only run here, when Count is called.
            vendorsCount[purposeType][purposeTypeId] =
                parentvendorlist.Count() + (childvendorlisto?.Count() ?? 0);
        }
    }

    /// <summary>
    /// Returns a group's tally from the last V2_2 run. The result is -1 when the id is empty, no
    /// run has happened, or the group or its type is not recognised; otherwise it is the count, or
    /// 0. Stack groups, found by STACK in OptanonGroupId, all return the single STACK total.
    /// </summary>
    public static int getVendorCount(string groupId)
    {
        if (String.IsNullOrEmpty(groupId) || vendorsCount == null || groups == null) return -1;

        var group = groups.FirstOrDefault(g => g["CustomGroupId"] != null && g["CustomGroupId"].ToString().Equals(groupId));

        if (group == null) return -1;

        string groupType = group["Type"]?.ToString();
        int? i = groupType?.IndexOf('_');

        if (i != -1)
        {
            string purposeType = groupType.Substring((int)i + 1);
            var optanonGroupId = group["OptanonGroupId"]?.ToString();

            if (optanonGroupId.Contains(("STACK")))
            {
                var keyString = ((TELDANIXEnums.IABTypes)Enum.Parse(typeof(TELDANIXEnums.IABTypes), "STACK")).getValue();
                if (vendorsCount[keyString].ToObject<int>() > 0)
                    return vendorsCount[keyString].ToObject<int>();
                return 0;
            }

            // Non-stack lookups use the second segment of OptanonGroupId, not CustomGroupId, as
            // the id key.
            var typeId = optanonGroupId?.Split('_').Length >= 2 ? optanonGroupId.Split('_')[1] : null;

            if (typeId != null)
            {
                var keyString = ((TELDANIXEnums.IABTypes)Enum.Parse(typeof(TELDANIXEnums.IABTypes), purposeType)).getValue();
                // An empty sub-object and an absent id both give 0.
                if (vendorsCount[keyString].ToObject<JObject>().Count > 0 && vendorsCount[keyString][typeId] != null)
                    return vendorsCount[keyString][typeId].ToObject<int>();
                return 0;
            }
        }
        // special handling of cookie iab v2.2 group
        else if (groupType == "COOKIE")
        {
            // A COOKIE Type with no underscore is looked up by its whole CustomGroupId.
            var keyString = TELDANIXEnums.IABTypes.COOKIE.getValue();
            var customGroupId = group["CustomGroupId"]?.ToString();
            if (vendorsCount[keyString].ToObject<JObject>().Count > 0 && vendorsCount[keyString][customGroupId] != null)
                return vendorsCount[keyString][customGroupId].ToObject<int>();
            return 0;
        }

        return -1;
    }
}
