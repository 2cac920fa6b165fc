/*
 * Turns a server preference-center payload into a flatter JSON object for display. It reads header
 * texts, button texts and a reject-all flag from culture.DomainData. It also reorders the groups
 * so each parent group is directly followed by its child groups. Three passes over the groups, in
 * order, mark parents, assign a sort position, and copy the parent's ShowSubgroup onto each child.
 */
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

// using cmpsdk.Enum; (namespace of another platform's build; nothing here uses it)
// using cmpsdk.Middleware;

namespace SolviTro
{
    public partial class CMPSDK
    {
        #region  Android 6.14.0 Migration

        private JObject buildDataForPreferenceCenterPre624(JObject serverData)
        {
            JObject retData = new JObject();
            JObject culture = serverData.GetValue("culture").ToObject<JObject>();
            JObject domainData = culture.GetValue("DomainData").ToObject<JObject>();
            JObject commonData = culture.GetValue("CommonData").ToObject<JObject>();

            retData["mainText"] = domainData["MainText"].ToString().Trim();
            retData["mainInfotext"] = domainData["MainInfoText"].ToString().Trim();
            retData["groupSectionTitle"] = domainData["PreferenceCenterManagePreferencesText"].ToString().Trim();
            JArray groups = domainData.GetValue("Groups").ToObject<JArray>();

            ArrayList sortGroupList = new ArrayList();

            foreach (JObject obj in groups.Children())
            {
                // A group counts as a parent when its Parent field is empty, and the flag is
                // written onto the group itself so the later passes can read it.
                bool isParent = true;
                string strOptanonGroupId = obj.GetValue("Parent").ToString();
                if (strOptanonGroupId != null && strOptanonGroupId.Length > 0)
                {
                    isParent = false;
                }
                obj["isParent"] = isParent;
            }
            foreach (JObject obj in groups.Children())
            {
                if (obj.GetValue("isParent").ToObject<Boolean>())
                {
                    // sortOrder is the 1-based position in sortGroupList, so each parent is
                    // numbered and then followed by its own children in their array order.
                    // Example: A (parent), B (child of C), C (parent) get A=1, C=2, B=3.
                    string strParentGroupId = obj.GetValue("OptanonGroupId").ToString();
                    sortGroupList.Add(strParentGroupId);
                    obj["sortOrder"] = sortGroupList.Count;

                    foreach (JObject sobj in groups.Children())
                    {
                        if (!sobj.GetValue("isParent").ToObject<Boolean>())
                        {
                            string strParentId = sobj.GetValue("Parent").ToString(); ;
                            if (strParentId != null && strParentId.Length > 0 && strParentGroupId.Equals(strParentId))
                            {
                                sortGroupList.Add(sobj.GetValue("OptanonGroupId").ToString());
                                sobj["sortOrder"] = sortGroupList.Count;
                            }
                        }

                    }
                }

            }

            // Runs after sortOrder is set, and each child copies ShowSubgroup from the record
            // returned for its Parent id.
            foreach (JObject obj in groups.Children())
            {
                if (!obj.GetValue("isParent").ToObject<Boolean>())
                {
                    string strParentId = obj.GetValue("Parent").ToString(); ;
                    JObject objParent = getParentRecordByParentId(strParentId, groups);
                    obj["parentShowSubgroup"] = objParent["ShowSubgroup"];
                }

            }

            // Sorting by sortOrder places each child directly after its parent in the returned
            // array.
            retData["groups"] = new JArray(groups.OrderBy(obj => (int)obj["sortOrder"]));
            retData["ConfirnMyChoicesButtonText"] = domainData["PreferenceCenterConfirmText"].ToString().Trim();
            retData["allowAllButtonText"] = domainData["ConfirmText"].ToString().Trim();
            retData["rejectAllButtonText"] = domainData["PCenterRejectAllButtonText"].ToString().Trim();
            // This value is read as a boolean rather than as trimmed text.
            retData["showRejectAllButton"] = domainData["PCenterShowRejectAllButton"].ToObject<Boolean>();

            return retData;
        }



        #endregion

    }

}
