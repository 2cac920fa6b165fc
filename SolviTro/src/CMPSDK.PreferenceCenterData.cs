using System;
using Microsoft.Maui.Graphics;

#if ANDROID || IOS
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui;
#endif

#pragma warning disable SYSLIB1054
#pragma warning restore SYSLIB1054

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;



namespace SolviTro
{
	public partial class CMPSDK
	{
		/// <summary>
		/// Builds the data required for Preference Center page. The Calculated Colors are the ones to use.
		/// </summary>
		/// <returns>The data for preference center.</returns>
		/// <param name="serverData">Server data.</param>
		internal async Task<JObject> buildDataForPreferenceCenter(JObject serverData)
		{
			try
			{
				if (sdkVersionDbl() < 6.24)
				{
					return buildDataForPreferenceCenterPre624(serverData);
				}
				ListDictionary stringList = new ListDictionary();
				ListDictionary intList = new ListDictionary();
				ListDictionary boolList = new ListDictionary();
				ListDictionary secondStringList = new ListDictionary();
				JObject answer = new JObject();

				JObject culture = serverData.GetValue("culture").ToObject<JObject>();
				JObject CommonData = culture.GetValue("CommonData").ToObject<JObject>();
				JObject MobileData = culture.GetValue("MobileData").ToObject<JObject>();
				JObject DomainData = culture.GetValue("DomainData").ToObject<JObject>();
				JArray groupsArray = DomainData.GetValue("Groups").ToObject<JArray>();
				JObject pcData = MobileData.GetValue("preferenceCenterData").ToObject<JObject>();
				var generalPreferences = pcData.GetValue("general").ToObject<JObject>();

				bool sdkLevelOptOutShow = false;
				if ((generalPreferences.Properties().Select(p => p.Name).ToList().Contains("sdkLevelOptOutShow")))
				{
					sdkLevelOptOutShow = generalPreferences["sdkLevelOptOutShow"].ToObject<bool>();
				}		
				answer["sdkLevelOptOutShow"] = sdkLevelOptOutShow;

				// DOWNLOAD LOGO FOR BANNER //
				string logoURL = CommonData["OptanonLogo"].ToString();
				if (MobileData != null)
				{
					string localLogoURL = (string)MobileData["preferenceCenterData"]["logo"]["url"].ToObject<string>();
					if (localLogoURL != null && localLogoURL != string.Empty && localLogoURL.ToLower().StartsWith("http"))
					{
						logoURL = localLogoURL;
					}
				}

				string savePath = string.Format("{0}/preferenceCenterBrandingLogo_{1}.png", m_SolviTro_ImagesDirectory, DateTime.Now.Ticks);

				DirectoryInfo imagesDirectory = new DirectoryInfo(m_SolviTro_ImagesDirectory);
				foreach (FileInfo image in imagesDirectory.GetFiles())
				{
					if (image.Name.StartsWith("preferenceCenterBrandingLogo")) File.Delete(image.FullName);
				}

				Preferences.Set("brandingLogoPath_PC", savePath);
				await DownloadFile(new Uri(logoURL), savePath);
				answer["logoLocalPathForPC"] = savePath;
				answer["IabLegalTextUrl"] = CommonData["IabLegalTextUrl"].ToString();

				// Convert settings to equivalent version for 6.24

				// general
				stringList.Add("bannerData.general.layoutHeight", "layoutHeight");
				stringList.Add("bannerData.general.backgroundColor", "backgroundColor");
				stringList.Add("bannerData.general.backgroundColorDark", "backgroundColorDark");

				// general
				stringList.Add("preferenceCenterData.general.backgroundColor", "backgroundColor");
				stringList.Add("preferenceCenterData.general.backgroundColorDark", "backgroundColorDark");
				answer["backgroundColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["general"]["backgroundColorDark"].ToString() : MobileData["preferenceCenterData"]["general"]["backgroundColor"].ToString();
				stringList.Add("preferenceCenterData.general.toggleActiveColor", "toggleActiveColor");
				stringList.Add("preferenceCenterData.general.toggleActiveColorDark", "toggleActiveColorDark");
				answer["toggleActiveColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["general"]["toggleActiveColorDark"].ToString() : MobileData["preferenceCenterData"]["general"]["toggleActiveColor"].ToString();
				stringList.Add("preferenceCenterData.general.toggleInactiveColor", "toggleInactiveColor");
				stringList.Add("preferenceCenterData.general.toggleInactiveColorDark", "toggleInactiveColorDark");
				answer["toggleInactiveColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["general"]["toggleInactiveColorDark"].ToString() : MobileData["preferenceCenterData"]["general"]["toggleInactiveColor"].ToString();

				// logo
				boolList.Add("preferenceCenterData.logo.show", "logoShow");
				stringList.Add("preferenceCenterData.logo.url", "logoURL");

				// title
				stringList.Add("preferenceCenterData.summary.title.fontSize", "titleFontSize");
				boolList.Add("preferenceCenterData.summary.title.show", "titleShow");
				stringList.Add("preferenceCenterData.summary.title.text", "titleText");
				stringList.Add("preferenceCenterData.summary.title.textAlign", "titleTextAlign");
				stringList.Add("preferenceCenterData.summary.title.textColor", "titleTextColor");
				stringList.Add("preferenceCenterData.summary.title.textColorDark", "titleTextColorDark");
				answer["titleTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["summary"]["title"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["summary"]["title"]["textColor"].ToString();

				// description
				boolList.Add("preferenceCenterData.summary.description.show", "descriptionShow");
				intList.Add("preferenceCenterData.summary.description.fontSize", "descriptionFontSize");
				stringList.Add("preferenceCenterData.summary.description.text", "descriptionText");
				stringList.Add("preferenceCenterData.summary.description.textAlign", "descriptionTextAlign");
				stringList.Add("preferenceCenterData.summary.description.textColor", "descriptionTextColor");
				stringList.Add("preferenceCenterData.summary.description.textColorDark", "descriptionTextColorDark");
				answer["descriptionTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["summary"]["description"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["summary"]["description"]["textColor"].ToString();

				// general vendors general
				boolList.Add("preferenceCenterData.generalVendors.general.show", "generalVendorListShow");
				stringList.Add("preferenceCenterData.vendorList.general.pageHeaderTitle", "generalVendorListTitle");
				intList.Add("preferenceCenterData.purposeListItem.titleFontSize", "generalVendorListTitleFontSize");
				secondStringList.Add("preferenceCenterData.purposeListItem.titleTextAlign", "generalVendorListTitleAlign");
				secondStringList.Add("preferenceCenterData.purposeListItem.titleTextColor", "generalVendorListTitleColor");
				secondStringList.Add("preferenceCenterData.purposeListItem.titleTextColorDark", "generalVendorListTitleColorDark");
				answer["generalVendorListTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["purposeList"]["titleTextColorDark"].ToString() : MobileData["preferenceCenterData"]["purposeList"]["titleTextColor"].ToString();

				// close button
				stringList.Add("preferenceCenterData.buttons.closeButton.color", "closeButtonColor");
				stringList.Add("preferenceCenterData.buttons.closeButton.colorDark", "closeButtonColorDark");
				answer["closeButtonColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["closeButton"]["colorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["closeButton"]["color"].ToString();
				boolList.Add("preferenceCenterData.buttons.closeButton.showAsLink", "closeButtonShowAsLink");
				stringList.Add("preferenceCenterData.buttons.closeButton.borderRadius", "closeButtonBorderRadius");
				intList.Add("preferenceCenterData.buttons.closeButton.fontSize", "closeButtonFontSize");
				boolList.Add("preferenceCenterData.buttons.closeButton.show", "closeButtonShow");
				boolList.Add("preferenceCenterData.buttons.closeButton.showText", "closeButtonShowText");
				stringList.Add("preferenceCenterData.buttons.closeButton.text", "closeButtonText");
				stringList.Add("preferenceCenterData.buttons.closeButton.textColor", "closeButtonTextColor");
				stringList.Add("preferenceCenterData.buttons.closeButton.textColorDark", "closeButtonTextColorDark");
				answer["closeButtonTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["closeButton"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["closeButton"]["textColor"].ToString();
				if (MobileData["preferenceCenterData"]["buttons"]["closeButton"]["textColor"].ToString() == "")
				{
					answer["closeButtonTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["closeButton"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["summary"]["description"]["textColor"].ToString();
				}
				else if (MobileData["preferenceCenterData"]["buttons"]["closeButton"]["textColorDark"].ToString() == "")
				{
					answer["closeButtonTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["summary"]["description"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["closeButton"]["textColor"].ToString();
				}

				// accept all button
				stringList.Add("preferenceCenterData.buttons.acceptAll.borderRadius", "acceptAllButtonBorderRadius");
				stringList.Add("preferenceCenterData.buttons.acceptAll.color", "acceptAllButtonColor");
				stringList.Add("preferenceCenterData.buttons.acceptAll.colorDark", "acceptAllButtonColorDark");
				answer["acceptAllButtonColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["acceptAll"]["colorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["acceptAll"]["color"].ToString();
				intList.Add("preferenceCenterData.buttons.acceptAll.fontSize", "acceptAllButtonFontSize");
				boolList.Add("preferenceCenterData.buttons.acceptAll.show", "acceptAllButtonShow");
				stringList.Add("preferenceCenterData.buttons.acceptAll.text", "acceptAllButtonText");
				stringList.Add("preferenceCenterData.buttons.acceptAll.textColor", "acceptAllButtonTextColor");
				stringList.Add("preferenceCenterData.buttons.acceptAll.textColorDark", "acceptAllButtonTextColorDark");
				answer["acceptAllButtonTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["acceptAll"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["acceptAll"]["textColor"].ToString();

				// reject all button
				stringList.Add("preferenceCenterData.buttons.rejectAll.borderRadius", "rejectAllButtonBorderRadius");
				stringList.Add("preferenceCenterData.buttons.rejectAll.color", "rejectAllButtonColor");
				stringList.Add("preferenceCenterData.buttons.rejectAll.colorDark", "rejectAllButtonColorDark");
				answer["rejectAllButtonColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["rejectAll"]["colorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["rejectAll"]["color"].ToString();
				intList.Add("preferenceCenterData.buttons.rejectAll.fontSize", "rejectAllButtonFontSize");
				boolList.Add("preferenceCenterData.buttons.rejectAll.show", "rejectAllButtonShow");
				stringList.Add("preferenceCenterData.buttons.rejectAll.text", "rejectAllButtonText");
				stringList.Add("preferenceCenterData.buttons.rejectAll.textColor", "rejectAllButtonTextColor");
				stringList.Add("preferenceCenterData.buttons.rejectAll.textColorDark", "rejectAllButtonTextColorDark");
				answer["rejectAllButtonTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["rejectAll"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["rejectAll"]["textColor"].ToString();

				// save preferences button
				stringList.Add("preferenceCenterData.buttons.savePreferencesButton.borderRadius", "savePreferencesButtonBorderRadius");
				stringList.Add("preferenceCenterData.buttons.savePreferencesButton.color", "savePreferencesButtonColor");
				stringList.Add("preferenceCenterData.buttons.savePreferencesButton.colorDark", "savePreferencesButtonColorDark");
				answer["savePreferencesButtonColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["colorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["color"].ToString();
				stringList.Add("preferenceCenterData.buttons.savePreferencesButton.fontSize", "savePreferencesButtonFontSize");
				stringList.Add("preferenceCenterData.buttons.savePreferencesButton.text", "savePreferencesButtonText");
				stringList.Add("preferenceCenterData.buttons.savePreferencesButton.textColor", "savePreferencesButtonTextColor");
				stringList.Add("preferenceCenterData.buttons.savePreferencesButton.textColorDark", "savePreferencesButtonTextColorDark");
				answer["savePreferencesButtonTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["buttons"]["savePreferencesButton"]["textColor"].ToString();

				// policy link
				intList.Add("preferenceCenterData.links.policyLink.fontSize", "policyLinkFontSize");
				boolList.Add("preferenceCenterData.links.policyLink.show", "policyLinkShow");
				stringList.Add("preferenceCenterData.links.policyLink.text", "policyLinkText");
				stringList.Add("preferenceCenterData.links.policyLink.textAlign", "policyLinkTextAlign");
				stringList.Add("preferenceCenterData.links.policyLink.textColor", "policyLinkTextColor");
				stringList.Add("preferenceCenterData.links.policyLink.textColorDark", "policyLinkTextColorDark");
				answer["policyLinkTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["links"]["policyLink"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["links"]["policyLink"]["textColor"].ToString();
				stringList.Add("preferenceCenterData.links.policyLink.url", "policyLinkURL");

				// category
				boolList.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelTextShow", "purposeListItemAlwaysActiveLabelTextShow");
				stringList.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelText", "purposeListItemAlwaysActiveLabelText");
				stringList.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelColor", "purposeListItemAlwaysActiveLabelColor");
				stringList.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelColorDark", "purposeListItemAlwaysActiveLabelColorDark");
				answer["purposeListItemAlwaysActiveLabelColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["purposeListItem"]["alwaysActiveLabelColorDark"].ToString() : MobileData["preferenceCenterData"]["purposeListItem"]["alwaysActiveLabelColor"].ToString();
				stringList.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelFontSize", "purposeListItemAlwaysActiveLabelFontSize");
				stringList.Add("preferenceCenterData.purposeListItem.titleFontSize", "purposeListItemTitleFontSize");
				stringList.Add("preferenceCenterData.purposeListItem.titleTextAlign", "purposeListItemTitleTextAlign");
				stringList.Add("preferenceCenterData.purposeListItem.titleTextColor", "purposeListItemTitleTextColor");
				stringList.Add("preferenceCenterData.purposeListItem.titleTextColorDark", "purposeListItemTitleTextColorDark");
				answer["purposeListItemTitleTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["purposeListItem"]["titleTextColorDark"].ToString() : MobileData["preferenceCenterData"]["purposeListItem"]["titleTextColor"].ToString();
				answer["purposeListItemConsentText"] = CommonData["BConsentText"].ToString();
				answer["purposeListItemLegitInterestText"] = CommonData["BLegitInterestText"].ToString();

				// category list
				boolList.Add("preferenceCenterData.purposeList.titleShow", "purposeListTitleShow");
				stringList.Add("preferenceCenterData.purposeList.titleText", "purposeListTitleText");
				intList.Add("preferenceCenterData.purposeList.titleFontSize", "purposeListTitleFontSize");
				stringList.Add("preferenceCenterData.purposeList.titleTextAlign", "purposeListTitleAlign");
				answer["purposeListTitleTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["purposeList"]["titleTextColorDark"].ToString() : MobileData["preferenceCenterData"]["purposeList"]["titleTextColor"].ToString();
				answer["purposeListTitleColor"] = MobileData["preferenceCenterData"]["purposeList"]["titleTextColor"].ToString();
				answer["purposeListTitleColorDark"] = MobileData["preferenceCenterData"]["purposeList"]["titleTextColorDark"].ToString();

				boolList.Add("preferenceCenterData.purposeDetails.general.showLegitIntToggle", "purposeDetailsShowLegitIntToggle");
				stringList.Add("preferenceCenterData.purposeDetails.general.descriptionDetails", "purposeDetailsDescriptionDetails");
				stringList.Add("preferenceCenterData.purposeDetails.links.position", "purposeDetailsLinksPosition");
				stringList.Add("preferenceCenterData.purposeDetails.links.sdkListText", "purposeDetailsLinksSDKListText");
				stringList.Add("preferenceCenterData.purposeDetails.links.vendorListText", "purposeDetailsLinksVendorListText");
				stringList.Add("preferenceCenterData.purposeDetails.links.fullLegalText", "purposeDetailsLinksFullLegalText");

				answer["purposeDetailsLinksShowSDKList"] = CommonData["ShowCookieList"].ToObject<bool>();
				answer["purposeDetailsShowCookieDescription"] = CommonData["PCShowCookieDescription"].ToObject<bool>();

				answer["PCIllusText"] = DomainData["PCIllusText"] == null ? "" : DomainData["PCIllusText"].ToString();
				answer["sdklistApplyFiltersText"] = DomainData["PCenterApplyFiltersText"].ToString();
				answer["sdklistClearFiltersText"] = DomainData["PCenterClearFiltersText"].ToString();
				answer["sdklistCancelFiltersText"] = DomainData["PCenterCancelFiltersText"].ToString();

				answer["vendorListSearchBackgroundColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["backgroundColorDark"].ToString() : MobileData["preferenceCenterData"]["general"]["backgroundColor"].ToString();
				answer["vendorListSearchBarTextColorCalculated"] = (isDarkMode) ? MobileData["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["textColorDark"].ToString() : MobileData["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["textColor"].ToString();

				answer["pCenterCookieListSearch"] = DomainData["PCenterCookieListSearch"].ToString();

				stringList.Add("preferenceCenterData.general.lineBreakColor", "lineBreakColor");
				stringList.Add("preferenceCenterData.general.sdkListManageServicesLabel", "sdkListManageServicesLabel");
				stringList.Add("preferenceCenterData.general.sdkListLabel", "sdkListLabel");
				boolList.Add("preferenceCenterData.general.sdkListShow", "sdkListShow");
				boolList.Add("preferenceCenterData.dsIdDetails.showDividerBar", "showDividerBar");

				stringList.Add("preferenceCenterData.vendorList.general.allowAllConsentText", "sdkListAllowAllConsentText");

				if (sdkVersionDbl() >= 6.34)
				{
					answer["pCenterVendorListFilterAria"] = DomainData["PCenterVendorListFilterAria"].ToString();
					answer["pCenterCookieListFilterAria"] = DomainData["PCenterCookieListFilterAria"].ToString();
					answer["pCenterCookieSearchAriaLabel"] = DomainData["PCenterCookieSearchAriaLabel"].ToString();
					answer["pCenterVendorSearchAriaLabel"] = DomainData["PCenterVendorSearchAriaLabel"].ToString();
					answer["bannerLogoAriaLabel"] = DomainData["BannerLogoAriaLabel"].ToString();
					answer["pcPrivacyLinkActionAriaLabel"] = DomainData["PCPrivacyLinkActionAriaLabel"].ToString();
					answer["pcVendorListFilterSelectedAriaLabel"] = DomainData["PCVendorListFilterSelectedAriaLabel"].ToString();
					answer["pcVendorListFilterUnselectedAriaLabel"] = DomainData["PCVendorListFilterUnselectedAriaLabel"].ToString();
					answer["pcDSIDCopyAriaLabel"] = DomainData["PCDSIDCopyAriaLabel"].ToString();
					answer["pCenterVendorListScreenReader"] = DomainData["PCenterVendorListScreenReader"].ToString();
					answer["pcLogoScreenReader"] = DomainData["PCLogoScreenReader"].ToString();
					answer["pCenterBackText"] = DomainData["PCenterBackText"].ToString();
					answer["closeText"] = DomainData["CloseText"].ToString();
				}
				else
				{
					answer["pCenterVendorListFilterAria"] = "";
					answer["pCenterCookieListFilterAria"] = "";
					answer["pCenterCookieSearchAriaLabel"] = "";
					answer["pCenterVendorSearchAriaLabel"] = "";
					answer["bannerLogoAriaLabel"] = "";
					answer["pcPrivacyLinkActionAriaLabel"] = "";
					answer["pcVendorListFilterSelectedAriaLabel"] = "";
					answer["pcVendorListFilterUnselectedAriaLabel"] = "";
					answer["pcDSIDCopyAriaLabel"] = "";
					answer["pCenterVendorListScreenReader"] = "";
					answer["pcLogoScreenReader"] = "";
					answer["pCenterBackText"] = "";
					answer["closeText"] = "";
				}

				answer["LegIntSettings"] = DomainData["LegIntSettings"];
				answer["groups"] = groupsArray;
				answer["iabType"] = iabType;
               
				foreach (DictionaryEntry item in stringList)
				{
					string value = null;
					if (PathExists(MobileData, item.Key.ToString()))
					{
						value = MobileData.SelectToken(item.Key.ToString(), false).ToString();
					}

					answer[(string)item.Value] = value;
					value = null;
				}
				foreach (DictionaryEntry item in secondStringList)
				{
					string? value = null;
					if (PathExists(MobileData, item.Key.ToString()))
					{
						value = MobileData.SelectToken(item.Key.ToString(), false).ToString();
					}

					answer[(string)item.Value] = value;
					value = null;
				}
				foreach (DictionaryEntry item in intList)
				{
					int value = new();
					if (PathExists(MobileData, item.Key.ToString()))
					{
						value = MobileData.SelectToken(item.Key.ToString(), false).ToObject<int>();
					}

					answer[(string)item.Value] = value;
				}
				foreach (DictionaryEntry item in boolList)
				{
					bool value = false;
					if (PathExists(MobileData, item.Key.ToString()))
					{
						value = MobileData.SelectToken(item.Key.ToString(), false).ToObject<bool>();
					}

					answer[(string)item.Value] = value;
				}

				return answer;
			}
			catch (Exception ex)
			{
				TELDANIX_logger("buildDataForPreferenceCenter error -> " + ex.ToString());
				throw (ex);
			}
		}

	}
}
