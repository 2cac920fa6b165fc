/*
 * Builds the JSON object that the vendor list screen reads, from the cached server data, the
 * vendor list, an optional Google vendor list and the user's saved vendor selections. The single
 * method first picks the data and version keys for the active IAB type and applies restrictions to
 * the vendor list. It then walks every vendor to work out its visibility and toggle flags, appends
 * any Google vendors and sorts the result by id. Next it gathers purpose names and screen text;
 * when the SDK version is at least 6.24 it also resolves theme values and builds the filter
 * options. The result is stored in m_vendorListUIData, m_maxVendorIDFromVendorList and
 * changesVendorConsents are updated, and cmp_vendorListDataAvail is raised last.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace SolviTro
{
	public partial class CMPSDK
	{
		/// <summary>
		/// Injects consent status into the vendor list UI items
		/// </summary>
		internal void buildDataForVendorlistUI()
		{

			// Both the vendor list and the server data are required; if either is null the method
			// does nothing, raises no event and leaves the previous m_vendorListUIData in place.
			if (m_vendorList != null && m_serverData != null)
			{
				// GetValue returns null for a missing key, and ToObject on that null throws, so
				// "domain", "culture", "DomainData" and "CommonData" must all be present.
				JObject rootData = m_serverData.GetValue("domain").ToObject<JObject>();
				JObject cultureData = m_serverData.GetValue("culture").ToObject<JObject>();
				JObject vendorData = cultureData.GetValue("DomainData").ToObject<JObject>();
				JObject commonData = cultureData.GetValue("CommonData").ToObject<JObject>();
				
				// These keys start as the non-V2_2 pair and are swapped for the V2_2 pair only
				// when iabType equals the prefix built for V2_2; gvLKey is the per-vendor field
				// compared with vendorListVersion further down.
				String dataKey = TELDANIXEnums.IABTCFJson.IABV2Data.getValue();
				String gvLKey = TELDANIXEnums.IABTCFJson.IAB2GVLVersion.getValue();

				if (iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2))
				{
					dataKey = TELDANIXEnums.IABTCFJson.IAB2V2Data.getValue();
					gvLKey = TELDANIXEnums.IABTCFJson.IAB2V2GVLVersion.getValue();
				}

				// vendorListVersion is the version of the loaded list; a vendor whose own version
				// under gvLKey is higher can be hidden below.
				JObject iabData = rootData.GetValue(dataKey).ToObject<JObject>();
				Int32 vendorListVersion = iabData["vendorListVersion"].ToObject<Int32>();

				// Overrides and the consent model are optional, so a missing key leaves these null
				// rather than throwing.
				JObject overriddenVendorsData = vendorData.GetValue("OverriddenVendors")?.ToObject<JObject>();
				String consentModel = vendorData["VendorConsentModel"]?.ToString();
				
				JObject newData = new JObject();
				JObject vendorList = m_vendorList.GetValue("vendors").ToObject<JObject>();
				JArray outputArray = new JArray();

				
				// Passed by ref, so applyRestrictions may replace vendorList; it runs before the
				// loop so that every flag below is computed from the restricted vendors.
				applyRestrictions(vendorData, ref vendorList);

				
				// Collects the override entry for each vendor that has one, keyed by the id
				// string; it is serialized into the output after the loop. Two vendors with the
				// same id would make Add throw.
				Dictionary<String, JObject> overiddenVendors = new Dictionary<string, JObject>();


				// The Language object is required; its Culture token is passed through unchanged.
				JObject languageObj = vendorData.GetValue("Language").ToObject<JObject>();
				JToken language = languageObj["Culture"];

				
				newData["iabType"] = iabType;
				newData["languageFromCulture"] = language;
				newData["PCIABVendorLegIntClaimText"] = vendorData["PCIABVendorLegIntClaimText"]?.ToString();
				// A missing NewVendorsInactiveEnabled counts as true, which turns on the version
				// check for each vendor.
				bool newVendorsInactiveEnabled = (vendorData?["NewVendorsInactiveEnabled"])?.ToObject<bool>() ?? true;
				newData["NewVendorsInactiveEnabled"] = newVendorsInactiveEnabled;

				foreach (JProperty property in vendorList.Properties())
				{
					// All five UI flags are reset to false first, so a hidden vendor or toggle
					// still carries an explicit false in the output.
					JObject vendor = vendorList[property.Name].ToObject<JObject>();
					vendor["shouldShowVendor"] = false;
					vendor["shouldShowLegitimateInterestToggleForVendor"] = false;
					vendor["shouldShowConsentToggleForVendor"] = false;
					vendor["vendorLegitimateInterestToggleIsOn"] = false;
					vendor["vendorConsentToggleIsOn"] = false;

					var vendorIDKey = (vendor["id"]).ToString();

					// The id must parse as a number or Convert throws. The running maximum is
					// never reset here, so across calls it can only grow.
					var vendorID = Convert.ToInt64(vendorIDKey);
					if (vendorID > m_maxVendorIDFromVendorList)
					{
						m_maxVendorIDFromVendorList = vendorID;
					}
					
					JObject overriddenVendor = null;
					// Overrides are matched by the id as a string, the same key used for the user
					// selection dictionaries.
					if (overriddenVendorsData != null && overriddenVendorsData.ContainsKey(vendorIDKey))
					{
						overriddenVendor = overriddenVendorsData[vendorIDKey].ToObject<JObject>();
						overiddenVendors.Add(vendorIDKey, overriddenVendor);

						// For data overrides: Disabled CP
						if (overriddenVendor.ContainsKey("disabledCP") && overriddenVendor.GetValue("disabledCP").ToObject<JArray>().Count > 0)
						{
							// Each disabled id is removed in turn, and purposes is re-read each
							// time so the removals add up: purposes [1,2,3] with disabledCP [2,3]
							// becomes [1,3], then [1]. The vendor must have a purposes array here.
							foreach (var overiddenKey in overriddenVendor.GetValue("disabledCP").ToObject<JArray>())
							{
								JArray vendorPurposes = vendor["purposes"].ToObject<JArray>();
								JArray purposesLeft = new JArray(vendorPurposes.Where(p => (int)p != (int)overiddenKey));
								vendor["purposes"] = purposesLeft;
							}
						}

						// For data overrides: Disabled LiP
						if (overriddenVendor.ContainsKey("disabledLIP") && overriddenVendor.GetValue("disabledLIP").ToObject<JArray>().Count > 0)
						{
							// Same cumulative removal as above, applied to legIntPurposes with the
							// disabledLIP ids.
							foreach (var overiddenKey in overriddenVendor.GetValue("disabledLIP").ToObject<JArray>())
							{
								JArray legintPurposes = vendor["legIntPurposes"].ToObject<JArray>();
								JArray legintPurposesLeft = new JArray(legintPurposes.Where(lip => (int)lip != (int)overiddenKey));
								vendor["legIntPurposes"] = legintPurposesLeft;
							}
						}
					}


					//Show the vendor in list or not, irrespective of LIPS or Consent purposes
					var shouldShowVendor = true;
					// When the inactive-new-vendor setting is off, every vendor stays visible.
					// Otherwise a vendor is hidden when its version is newer than the list: list
					// version 150 and vendor version 152 hides it, while a missing field reads as
					// -1 and keeps it shown.
					if (!newVendorsInactiveEnabled)
						shouldShowVendor = true;
					else{
						var vendorDataVersion = vendor[gvLKey]?.ToObject<int>() ?? -1;
						if (vendorDataVersion > vendorListVersion)
						{
							shouldShowVendor = false;
						}
					}

					// An explicit "active" override wins over the version check in both
					// directions.
					if (overriddenVendor != null)
					{
						if (overriddenVendor.ContainsKey("active"))
						{
							shouldShowVendor = (bool)overriddenVendor["active"].ToObject<bool>();
						}
					}
					

					//Flags to decide if list items have to be shown or hidden
					var shouldPAllowLegitimateInterestForVendor = ShouldPAllowLI;
					// Toggles are shown only for a visible vendor with a non-empty array, counted
					// after the disabledCP and disabledLIP removals; the legitimate interest
					// toggle also needs ShouldPAllowLI.
					var shouldShowConsentVendors = (shouldShowVendor && vendor.ContainsKey("purposes") && vendor["purposes"].ToObject<JArray>().Count > 0);
					var shouldShowLegitimateInterestVendors =(shouldPAllowLegitimateInterestForVendor && shouldShowVendor && vendor.ContainsKey("legIntPurposes") && vendor["legIntPurposes"].ToObject<JArray>().Count > 0);
					//if we still need to check , if data is overridden by Advanced Rules
					if (shouldShowConsentVendors && overriddenVendor != null)
					{
						// This is reached only when the flag is already true, so a "consent"
						// override can turn the toggle off but can never make one appear.
						if (overriddenVendor.ContainsKey("consent")){
							shouldShowConsentVendors = overriddenVendor["consent"].ToObject<bool>();
						}
					}
					
					if (shouldShowLegitimateInterestVendors && overriddenVendor != null)
					{
						// As with consent, a "legInt" override can only remove a legitimate
						// interest toggle that would otherwise show.
						if (overriddenVendor.ContainsKey("legInt")){
							shouldShowLegitimateInterestVendors = overriddenVendor["legInt"].ToObject<bool>();
						}
					}
					
					//Get the state of the LI for Vendor
					var vendorLiToggleState = true;
					// The legitimate interest toggle defaults to on; a saved user choice replaces
					// that only when the toggle will actually be shown.
					bool checkLiUserSelections = shouldShowLegitimateInterestVendors && m_vendorLIUserSelections != null && m_vendorLIUserSelections.ContainsKey(vendorIDKey);
					if (checkLiUserSelections)
					{
						vendorLiToggleState = m_vendorLIUserSelections[vendorIDKey].ToObject<bool>();
					}

					//Get the state of the Consent for Vendor
					var vendorConsentToggleState = (consentModel?.ToLower().Equals("opt-out") ?? false) ? true : false; //optout = on , optin = false
					if (shouldShowVendor && m_vendorConsentUserSelections != null && m_vendorConsentUserSelections.ContainsKey(vendorIDKey))
					{
						vendorConsentToggleState = m_vendorConsentUserSelections[vendorIDKey].ToObject<bool>();
					}

					// Completing/Saving the show state of the  vendor and Toggle 
						if (shouldShowVendor)
						{
							vendor["shouldShowVendor"] = true;
							if (shouldShowLegitimateInterestVendors)
							{
								vendor["shouldShowLegitimateInterestToggleForVendor"] = true;
								vendor["vendorLegitimateInterestToggleIsOn"] = vendorLiToggleState;
							}
							if (shouldShowConsentVendors)
							{
								vendor["shouldShowConsentToggleForVendor"] = true;
								vendor["vendorConsentToggleIsOn"] = vendorConsentToggleState;
							}
						}

					// Vendors from the main list are marked false here, which tells them apart
					// from the Google vendors added below.
					vendor["isGoogleVendor"] = false;
					outputArray.Add(vendor);
				}

				// The overrides go into the output as a JSON string, not as a nested object.
				newData["overriddenVendorList"] = JsonConvert.SerializeObject(overiddenVendors, Newtonsoft.Json.Formatting.None);

				// Google vendors are appended as they are, with none of the visibility or toggle
				// flags computed above; when there is no Google list this step is skipped.
				if (m_googleVendorList != null)
				{

					JObject googleVendorList = m_googleVendorList.GetValue("vendors").ToObject<JObject>();

					foreach (JProperty gVprop in googleVendorList.Properties())
					{
						JObject gVvendor = googleVendorList[gVprop.Name].ToObject<JObject>();
						gVvendor["isGoogleVendor"] = true;
						outputArray.Add(gVvendor);
					}
				}
				
				// Sorted by numeric id, and each id must convert to an int for the cast. OrderBy
				// is stable, so entries with equal ids keep their insertion order, which puts
				// main-list vendors ahead of Google vendors.
				newData["vendors"] = new JArray(outputArray.OrderBy(obj => (int)obj["id"]));

				// changesVendorConsents receives its own deep copy in insertion order, not sorted,
				// so edits made to it do not reach newData["vendors"].
				changesVendorConsents = (JArray)outputArray.DeepClone();


				// Maps purpose id to mobile name for groups whose CustomGroupId contains IABV2_ or
				// IAB2V2_, taking the text after the last underscore: "IAB2V2_3" gives key "3". If
				// both prefixes carry the same suffix, Add throws on the duplicate key.
				var purposesArray = vendorData.GetValue("Groups").ToObject<JArray>();
				Dictionary<string, string> purposes = new Dictionary<string, string>();

				foreach (var purpose in purposesArray)
				{

					if (((purpose["CustomGroupId"]).ToString()).Contains("IABV2_") || ((purpose["CustomGroupId"]).ToString()).Contains("IAB2V2_"))
					{
						String customGrpID = ((purpose["CustomGroupId"]).ToString());
						String purpId = customGrpID.Split('_').Last();

						purposes.Add(purpId, (purpose["GroupNameMobile"]).ToString());
					}
				}


				// Like the overrides, the purpose map is stored as a JSON string.
				newData["purposes"] = JsonConvert.SerializeObject(purposes, Newtonsoft.Json.Formatting.None);




				// These text keys are required; a missing one makes ToString throw. The two button
				// labels are trimmed.
				newData["screenTitle"] = (vendorData["PCenterVendorsListText"]).ToString();
				newData["ConfirnMyChoicesButtonText"] = (vendorData["PreferenceCenterConfirmText"]).ToString().Trim();
				newData["rejectAllButtonText"] = (vendorData["PCenterRejectAllButtonText"]).ToString().Trim();

				newData["showRejectAllButton"] = vendorData["PCenterShowRejectAllButton"].ToObject<Boolean>();

				// Everything from here on is produced only when sdkVersionDbl() is at least 6.24;
				// on older versions none of these keys appear in the output.
				if (sdkVersionDbl() >= 6.24)
				{


					/* mobile data mapping */
					JObject mobileData = cultureData.GetValue("MobileData").ToObject<JObject>();
					// Each map pairs a dotted path in mobileData with an output key, split by
					// value type (string, int, bool). The maps are resolved after all entries are
					// added, and ListDictionary.Add throws on a repeated path.
					ListDictionary dataMappings = new ListDictionary();
					ListDictionary mappingsInt = new ListDictionary();
					ListDictionary mappingBool = new ListDictionary();
					ListDictionary visibilityMappings = new ListDictionary();

					dataMappings.Add($"preferenceCenterData.vendorList.general.pageHeaderTitle", "vendorListPageHeaderTitle");
					dataMappings.Add($"preferenceCenterData.vendorList.general.allowAllConsentText", "vendorListAllowAllConsentText");
					dataMappings.Add($"preferenceCenterData.vendorList.general.filter.onColor", "vendorListFilterOnColor");
					dataMappings.Add($"preferenceCenterData.vendorList.general.filter.onColorDark", "vendorListFilterOnColorDark");

					// Each "Calculated" value picks the dark or light variant by isDarkMode, while
					// both raw variants are still exported through the mappings. These reads use
					// direct indexers, so unlike the mapping loops a missing path throws here.
					newData["vendorListFilterOnColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["vendorList"]["general"]["filter"]["onColorDark"].ToString() : mobileData["preferenceCenterData"]["vendorList"]["general"]["filter"]["onColor"].ToString();

					dataMappings.Add($"preferenceCenterData.vendorList.general.filter.color", "vendorListFilterColor");
					dataMappings.Add($"preferenceCenterData.vendorList.general.filter.colorDark", "vendorListFilterColorDark");

					newData["vendorListFilterColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["vendorList"]["general"]["filter"]["colorDark"].ToString() : mobileData["preferenceCenterData"]["vendorList"]["general"]["filter"]["color"].ToString();

					dataMappings.Add($"preferenceCenterData.general.backgroundColor", "vendorListBackgroundColor");
					dataMappings.Add($"preferenceCenterData.general.backgroundColorDark", "vendorListBackgroundColorDark");

					newData["vendorListBackgroundColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["general"]["backgroundColorDark"].ToString() : mobileData["preferenceCenterData"]["general"]["backgroundColor"].ToString();

					dataMappings.Add($"preferenceCenterData.general.toggleActiveColor", "toggleActiveColor");
					dataMappings.Add($"preferenceCenterData.general.toggleActiveColorDark", "toggleActiveColorDark");

					newData["toggleActiveColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["general"]["toggleActiveColorDark"].ToString() : mobileData["preferenceCenterData"]["general"]["toggleActiveColor"].ToString();

					dataMappings.Add($"preferenceCenterData.general.toggleInactiveColor", "toggleInactiveColor");
					dataMappings.Add($"preferenceCenterData.general.toggleInactiveColorDark", "toggleInactiveColorDark");

					newData["toggleInactiveColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["general"]["toggleInactiveColorDark"].ToString() : mobileData["preferenceCenterData"]["general"]["toggleInactiveColor"].ToString();

					dataMappings.Add($"preferenceCenterData.purposeListItem.titleFontSize", "listItemTitleFontSize");
					dataMappings.Add($"preferenceCenterData.purposeListItem.titleTextAlign", "listItemTitleTextAlign");
					dataMappings.Add($"preferenceCenterData.purposeListItem.titleTextColor", "listItemTitleTextColor");
					dataMappings.Add($"preferenceCenterData.purposeListItem.titleTextColorDark", "listItemTitleTextColorDark");

					newData["listItemTitleTextColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["purposeListItem"]["titleTextColorDark"].ToString() : mobileData["preferenceCenterData"]["purposeListItem"]["titleTextColor"].ToString();

					dataMappings.Add($"preferenceCenterData.general.lineBreakColor", "lineBreakColor");
					dataMappings.Add($"preferenceCenterData.buttons.savePreferencesButton.borderRadius", "savePreferencesButtonBorderRadius");
					dataMappings.Add($"preferenceCenterData.buttons.savePreferencesButton.color", "savePreferencesButtonColor");
					dataMappings.Add($"preferenceCenterData.buttons.savePreferencesButton.colorDark", "savePreferencesButtonColorDark");

					newData["savePreferencesButtonColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["colorDark"].ToString() : mobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["color"].ToString();

					dataMappings.Add($"preferenceCenterData.buttons.savePreferencesButton.fontSize", "savePreferencesButtonFontSize");
					dataMappings.Add($"preferenceCenterData.buttons.savePreferencesButton.textColor", "savePreferencesButtonTextColor");
					dataMappings.Add($"preferenceCenterData.buttons.savePreferencesButton.textColorDark", "savePreferencesButtonTextColorDark");

					newData["savePreferencesButtonTextColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["textColorDark"].ToString() : mobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["textColor"].ToString();

					// Filter and vendor-type labels are read straight from the domain data and
					// must be present.
					newData["applyFiltersText"] = vendorData["PCenterApplyFiltersText"].ToString();
					newData["clearFiltersText"] = vendorData["PCenterClearFiltersText"].ToString();
					newData["cancelFiltersText"] = vendorData["PCenterCancelFiltersText"].ToString();
					newData["googleVendorsText"] = vendorData["PCGoogleVendorsText"].ToString();
					newData["iabVendorsText"] = vendorData["PCIABVendorsText"].ToString();

					//vendor accordion controller
					dataMappings.Add($"preferenceCenterData.summary.title.fontSize", "vendorNameTitleFontSize");
					// Accordion section labels come from CommonData, while the lifespan, storage
					// and domain labels below come from the domain data; all of these keys must
					// exist.
					newData["vendorListConsentPurposesText"] = commonData.GetValue("BConsentPurposesText").ToObject<String>();
					newData["vendorListSpecialPurposesText"] = commonData.GetValue("BSpecialPurposesText").ToObject<String>();
					newData["vendorListFeaturesText"] = commonData.GetValue("BFeaturesText").ToObject<String>();
					newData["vendorListSpecialFeaturesText"] = commonData.GetValue("BSpecialFeaturesText").ToObject<String>();
					newData["vendorListLegitInterestText"] = commonData.GetValue("BLegitInterestText").ToObject<String>();
					newData["vendorListLegitimateInterestText"] = commonData.GetValue("BLegitimateInterestPurposesText").ToObject<String>();
					newData["vendorListConsentText"] = commonData.GetValue("BConsentText").ToObject<String>();
					newData["vendorListLifespanText"] = vendorData.GetValue("PCenterVendorListLifespan").ToObject<String>();
					newData["vendorListLifespanDay"] = vendorData.GetValue("PCenterVendorListLifespanDay").ToObject<String>();
					newData["vendorListLifespanDays"] = vendorData.GetValue("PCenterVendorListLifespanDays").ToObject<String>();
					newData["vendorListLifespanMonth"] = vendorData.GetValue("PCenterVendorListLifespanMonth").ToObject<String>();
					newData["vendorListLifespanMonths"] = vendorData.GetValue("PCenterVendorListLifespanMonths").ToObject<String>();
					newData["vendorListNonCookieUsageText"] = vendorData.GetValue("PCenterVendorListNonCookieUsage").ToObject<String>();
					newData["vendorListCookiePolicyText"] = vendorData.GetValue("PCenterViewPrivacyPolicyText").ToObject<String>();

					newData["vendorListDomainsUsedText"] = vendorData.GetValue("PCVLSDomainsUsed").ToObject<String>();
					newData["vendorListDomainsUsedDomainText"] = vendorData.GetValue("PCenterVendorListStorageDomain").ToObject<String>();
					newData["vendorListDomainsUsedUseText"] = vendorData.GetValue("PCVLSUse").ToObject<String>();

					newData["vendorListDisclosureStorageText"] = vendorData.GetValue("PCenterVendorListDisclosure").ToObject<String>();
					newData["vendorListDisclosureStorageIdentifier"] = vendorData.GetValue("PCenterVendorListStorageIdentifier").ToObject<String>();
					newData["vendorListDisclosureStorageType"] = vendorData.GetValue("PCenterVendorListStorageType").ToObject<String>();
					newData["vendorListDisclosureStoragePurposes"] = vendorData.GetValue("PCenterVendorListStoragePurposes").ToObject<String>();
					newData["vendorListDisclosureStorageDomain"] = vendorData.GetValue("PCenterVendorListStorageDomain").ToObject<String>();

					//FilterScreen Controller 
					//Filter Strings
					dataMappings.Add($"preferenceCenterData.vendorList.general.searchBar.textColor", "vendorListSearchBarTextColor");
					dataMappings.Add($"preferenceCenterData.vendorList.general.searchBar.textColorDark", "vendorListSearchBarTextColorDark");

					// Search bar text color follows the same dark or light choice as the other
					// calculated colors.
					newData["vendorListSearchBarTextColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["textColorDark"].ToString() : mobileData["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["textColor"].ToString();

					dataMappings.Add($"preferenceCenterData.vendorList.general.searchBar.searchPlaceholderText", "vendorListSearchPlaceholderText");
					dataMappings.Add($"preferenceCenterData.vendorList.general.searchBar.searchNoResultsFoundText", "vendorListSearchNoResultsFoundText");
					dataMappings.Add($"preferenceCenterData.vendorList.general.searchBar.searchResultsTotalText", "vendorListSearchResultsTotalText");
					dataMappings.Add($"preferenceCenterData.vendorList.general.searchBar.backgroundColorDark", "vendorListSearchBackgroundColorDark");

					// In dark mode the search background uses the search bar's own dark color; in
					// light mode it uses the general background color instead of a search bar
					// value.
					newData["vendorListSearchBackgroundColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["backgroundColorDark"].ToString() : mobileData["preferenceCenterData"]["general"]["backgroundColor"].ToString();

					// The description color is read from the summary section directly and has no
					// matching raw mapping entry.
					newData["descriptionTextColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["summary"]["description"]["textColorDark"].ToString() : mobileData["preferenceCenterData"]["summary"]["description"]["textColor"].ToString();

					newData["pCenterVendorListSearch"] = vendorData["PCenterVendorListSearch"].ToString();

					//Google Vendors
					visibilityMappings.Add("preferenceCenterData.googleVendors.general.show", "shouldShowGoogleVendors");
					dataMappings.Add("preferenceCenterData.googleVendors.general.text", "GoogleVendorsLabelText");

					////Policy Link 
					mappingsInt.Add($"preferenceCenterData.links.policyLink.fontSize", "vendorListPolicyLinkFontSize");
					visibilityMappings.Add($"preferenceCenterData.links.policyLink.show", "vendorListPolicyLinkShow");
					dataMappings.Add($"preferenceCenterData.links.policyLink.text", "vendorListPolicyLinkText");
					dataMappings.Add($"preferenceCenterData.links.policyLink.textAlign", "vendorListPolicyLinkTextAlign");
					dataMappings.Add($"preferenceCenterData.links.policyLink.textColor", "vendorListPolicyLinkTextColor");
					dataMappings.Add($"preferenceCenterData.links.policyLink.textColorDark", "vendorListPolicyLinkTextColorDark");

					newData["vendorListPolicyLinkTextColorCalculated"] = isDarkMode ? mobileData["preferenceCenterData"]["links"]["policyLink"]["textColorDark"].ToString() : mobileData["preferenceCenterData"]["links"]["policyLink"]["textColor"].ToString();

					dataMappings.Add($"preferenceCenterData.links.policyLink.url", "vendorListPolicyLinkURL");

					// On versions below 6.34 these keys are still written as empty strings, so the
					// screen always finds them.
					if (sdkVersionDbl() >= 6.34)
					{
						newData["pCenterBackText"] = vendorData["PCenterBackText"].ToString(); ;
						newData["pcVendorListFilterSelectedAriaLabel"] = vendorData["PCVendorListFilterSelectedAriaLabel"].ToString(); ;
						newData["pcVendorListFilterUnselectedAriaLabel"] = vendorData["PCVendorListFilterUnselectedAriaLabel"].ToString(); ;
						newData["pcPrivacyLinkActionAriaLabel"] = vendorData["PCPrivacyLinkActionAriaLabel"].ToString(); ;
					}
					else
					{
						newData["pCenterBackText"] = "";
						newData["pcVendorListFilterSelectedAriaLabel"] = "";
						newData["pcVendorListFilterUnselectedAriaLabel"] = "";
						newData["pcPrivacyLinkActionAriaLabel"] = "";
					}

					// Both tokens are passed through unchanged from the domain data.
					newData["IABGroupsPrefixData"] = vendorData["IABGroupsPrefixData"];
					newData["Groups"] = vendorData["Groups"];

					// The data-declaration and retention texts and IABDataCategories are added
					// only for the V2_2 type, the same test that chose the keys at the start.
					if (iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2))
					{
						newData["PCVListDataDeclarationText"] = (vendorData["PCVListDataDeclarationText"]).ToString() ?? string.Empty;
						newData["PCVListDataRetentionText"] = (vendorData["PCVListDataRetentionText"]).ToString() ?? string.Empty;
						newData["PCVListStdRetentionText"] = (vendorData["PCVListStdRetentionText"]).ToString() ?? string.Empty;
						newData["IABDataCategories"] = vendorData["IABDataCategories"];
					}

					// A path that does not exist gives null; for example
					// "preferenceCenterData.general.lineBreakColor" fills
					// newData["lineBreakColor"], or null when the color is missing.
					foreach (DictionaryEntry entry in dataMappings)
					{
						String dataValue = null;
						if (PathExists(mobileData, (String)entry.Key))
						{
							dataValue = mobileData.SelectToken((String)entry.Key)?.ToString();
						}
						newData[entry.Value] = dataValue;
					}

					// A missing int path falls back to 0.
					foreach (DictionaryEntry entry in mappingsInt)
					{
						int dataValue = 0;
						if (PathExists(mobileData, (String)entry.Key))
						{
							dataValue = mobileData.SelectToken((String)entry.Key).ToObject<int>();
						}
						newData[entry.Value] = dataValue;
					}

					// A missing bool path falls back to false, so a "show" setting is treated as
					// hidden unless it is present.
					foreach (DictionaryEntry entry in visibilityMappings)
					{
						bool dataValue = false;
						if (PathExists(mobileData, (String)entry.Key))
						{
							dataValue = mobileData.SelectToken((String)entry.Key).ToObject<bool>();
						}
						newData[entry.Value] = dataValue;
					}

					// Collects one filter entry for each feature, special feature, purpose and
					// special purpose whose prefixed group id exists in the preference center
					// groups; items without a matching group are left out, and every entry is
					// typed "features".
					JArray filterOptions = new JArray();

					// Frame the vendorListFeatures 

					JObject listFeatureRoot = m_vendorList.GetValue("features").ToObject<JObject>(); ;

					foreach (System.Collections.Generic.KeyValuePair<string, JToken> entry in listFeatureRoot)
					{
						// Each entry is expected to be an object with an id; the cast throws
						// otherwise.
						JObject listOfFeatures = (JObject)listFeatureRoot[entry.Key];
						String featureId = (listOfFeatures["id"]).ToString();
						JObject featuresData = new JObject();
						featuresData["type"] = "features";
						featuresData["keyID"] = featureId;
						// Under V2_2, feature id 2 is looked up as "IFE2V2_2"; otherwise it is
						// looked up as "IFEV2_2".
						String featuresIABIDName = iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) ? "IFE2V2_" + featureId : "IFEV2_" + featureId;
						var groups = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.OptanonGroupId=='" + featuresIABIDName + "')]");
						// The break keeps only the first matching group, so each item adds at most
						// one filter option.
						foreach (JObject group in groups)
						{
							featuresData["OptanonGroupId"] = group["OptanonGroupId"];
							featuresData["Parent"] = group["Parent"];
							featuresData["isParent"] = group["isParent"];
							featuresData["GroupNameMobile"] = group["GroupNameMobile"];
							filterOptions.Add(featuresData);
							break;
						}
					}

					// The full features object is exported, including features that had no
					// matching group.
					newData["vendorListFeatures"] = listFeatureRoot;

					listFeatureRoot = m_vendorList.GetValue("specialFeatures").ToObject<JObject>(); ;

					foreach (System.Collections.Generic.KeyValuePair<string, JToken> entry in listFeatureRoot)
					{
						JObject listOfSpecialFeatures = (JObject)listFeatureRoot[entry.Key];
						String specialFeatureId = (listOfSpecialFeatures["id"]).ToString();
						JObject specialFeaturesData = new JObject();
						specialFeaturesData["type"] = "features";
						specialFeaturesData["keyID"] = specialFeatureId;
						// Special features use the ISF2V2_ or ISFV2_ prefix, chosen by the same
						// V2_2 test.
						String featuresIABIDName = iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) ? "ISF2V2_" + specialFeatureId : "ISFV2_" + specialFeatureId;

						var groups = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.OptanonGroupId=='" + featuresIABIDName + "')]");

						foreach (JObject group in groups)
						{
							specialFeaturesData["OptanonGroupId"] = group["OptanonGroupId"];
							specialFeaturesData["Parent"] = group["Parent"];
							specialFeaturesData["isParent"] = group["isParent"];
							specialFeaturesData["GroupNameMobile"] = group["GroupNameMobile"];
							filterOptions.Add(specialFeaturesData);
							break;
						}
					}
					newData["vendorListSpecialFeatures"] = listFeatureRoot;

					listFeatureRoot = m_vendorList.GetValue("purposes").ToObject<JObject>();
					foreach (System.Collections.Generic.KeyValuePair<string, JToken> entry in listFeatureRoot)
					{
						JObject listOfPurpose = (JObject)listFeatureRoot[entry.Key];
						String purposeId = (listOfPurpose["id"]).ToString();
						JObject purposesData = new JObject();
						purposesData["type"] = "features";
						purposesData["keyID"] = purposeId;
						// Purposes use the same IAB2V2_ and IABV2_ prefixes that the purpose name
						// map matched earlier.
						String purposeIABIDName = iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) ? "IAB2V2_" + purposeId : "IABV2_" + purposeId;
						var groups = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.OptanonGroupId=='" + purposeIABIDName + "')]");

						foreach (JObject group in groups)
						{
							purposesData["OptanonGroupId"] = group["OptanonGroupId"];
							purposesData["Parent"] = group["Parent"];
							purposesData["isParent"] = group["isParent"];
							purposesData["GroupNameMobile"] = group["GroupNameMobile"];
							filterOptions.Add(purposesData);
							break;
						}
					}
					newData["vendorListPurposes"] = listFeatureRoot;

					listFeatureRoot = m_vendorList.GetValue("specialPurposes").ToObject<JObject>();
					foreach (System.Collections.Generic.KeyValuePair<string, JToken> entry in listFeatureRoot)
					{
						JObject listOfSpecialPurpose = (JObject)listFeatureRoot[entry.Key];
						String specialPurposeId = (listOfSpecialPurpose["id"]).ToString();
						JObject specialPurposesData = new JObject();
						specialPurposesData["type"] = "features";
						specialPurposesData["keyID"] = specialPurposeId;
						// Special purposes use the ISP2V2_ or ISPV2_ prefix.
						String specialPurposeIABIDName = iabType == StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2_2) ? "ISP2V2_" + specialPurposeId : "ISPV2_" + specialPurposeId;
						var groups = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.OptanonGroupId=='" + specialPurposeIABIDName + "')]");

						foreach (JObject group in groups)
						{
							specialPurposesData["OptanonGroupId"] = group["OptanonGroupId"];
							specialPurposesData["Parent"] = group["Parent"];
							specialPurposesData["isParent"] = group["isParent"];
							specialPurposesData["GroupNameMobile"] = group["GroupNameMobile"];
							filterOptions.Add(specialPurposesData);
							break;
						}
					}
					newData["vendorListSpecialPurposes"] = listFeatureRoot;

					// Stacks get no filter entries and are passed through whole.
					newData["vendorListStacks"] = m_vendorList.GetValue("stacks").ToObject<JObject>();

					newData["vendorListFilterOptions"] = filterOptions;

				}

				// The result is assigned only after it is fully built, so an exception anywhere
				// above leaves the previous data in place; the event is raised after the
				// assignment, so listeners read the new data.
				m_vendorListUIData = newData;

				raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
			}
		}
	}
}
