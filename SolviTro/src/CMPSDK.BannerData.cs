/*
 * Turns the server's consent configuration into a flat JSON object of banner settings, and
 * downloads the branding logo to local storage. buildDataForBanner sends SDK versions below 6.24
 * to buildDataForBannerPre624. Otherwise it picks the logo URL, clears older logo files, downloads
 * a fresh copy, and records source paths under MobileData in three ordered maps grouped by the
 * value type of their target. Colours chosen for the current dark-mode setting, the vendor-count
 * substitution and values from DomainData or CommonData are written directly, and three loops at
 * the end copy every mapped path into the answer with a default for each type. Both builders store
 * the logo's local path under the brandingLogoPath preference.
 */
using System;
using System.IO;
using System.Net.Http;
using System.IO.Compression;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    public partial class CMPSDK
    {
        //
        //  Main builder methods
        //
        #region BANNER_BUILDER

        internal async Task<Newtonsoft.Json.Linq.JObject> buildDataForBanner(Newtonsoft.Json.Linq.JObject serverData)
        {
            // Any exception in either builder, including one thrown inside
            // buildDataForBannerPre624, is caught below, logged and thrown again, so callers still
            // see the failure.
            try
            {
                // Versions below 6.24 return the older, smaller set of keys built from DomainData
                // and CommonData, and none of the MobileData mapping below runs for them.
                if (sdkVersionDbl() < 6.24)
                {
                    return await buildDataForBannerPre624(serverData);
                }


                // Each map pairs a dotted source path under MobileData with the key it gets in the
                // answer. ListDictionary keeps insertion order and throws ArgumentException if the
                // same source path is added twice, which the catch below would log and rethrow.
                // The choice of map decides the conversion applied in the final loops and the
                // default used when a path is missing.
                ListDictionary stringList = new ListDictionary();
                ListDictionary intList = new ListDictionary();
                ListDictionary boolList = new ListDictionary();

                //
                //  Get the culture string from the end of Mobile
                //  this has almost everything that we need
                JObject culture = serverData.GetValue("culture").ToObject<JObject>();
                // culture, MobileData, DomainData and CommonData are all read without null checks,
                // so a response missing any of them fails with an exception that the catch
                // handles.
                JObject MobileData = culture.GetValue("MobileData").ToObject<JObject>();
                JObject DomainData = culture.GetValue("DomainData").ToObject<JObject>();
                JObject CommonData = culture.GetValue("CommonData").ToObject<JObject>();
                JObject answer = new JObject();


                //
                //  Load the branding logo

                string logoURL = CommonData["OptanonLogo"].ToString();
                // The logo starts from CommonData's OptanonLogo. The MobileData banner logo
                // replaces it only when that value is non-empty and starts with "http" after
                // lower-casing, so an upper-case HTTPS address is accepted but a relative path is
                // not.
                if (MobileData != null)
                {
                    string? logoURL2 = MobileData["bannerData"]["logo"]["url"].ToObject<string>();
                    if (logoURL2 != null && logoURL2 != String.Empty)
                    {
                        if (logoURL2.ToLower().StartsWith("http"))
                        {
                            logoURL = logoURL2;
                        }
                    }
                }

                //Create unique image path for banner logo
                string savePath = String.Format("{0}/{1}.{2}", m_SolviTro_ImagesDirectory, "bannerBrandingLogo_" + DateTime.Now.Ticks, "png");

                // The preference is set before the download runs, so it already points at the new
                // file name even if the download then fails.
                var imagesDirectory = new DirectoryInfo(m_SolviTro_ImagesDirectory);
                Preferences.Set("brandingLogoPath", savePath);
                //Clean any previous versions
                foreach (var image in imagesDirectory.GetFiles())
                {
                    // Every file whose name starts with bannerBrandingLogo is deleted, including
                    // the fixed-name file written by the pre-6.24 builder. This must happen before
                    // the download below, because the new file shares that prefix and would
                    // otherwise be removed too.
                    if (image.Name.StartsWith("bannerBrandingLogo"))
                        File.Delete(image.FullName);
                }
                // The file name carries the current tick count and always ends in .png, so each
                // call writes a new file whatever format the source image has.
                await DownloadFile(new System.Uri(logoURL), savePath);
                // This local path is the only logo key in the answer. The remote URL still appears
                // under logoURL through the string map.
                answer["logoLocalPathForBanner"] = savePath;

                //Now that we have everything we need, build the
                //  results from the pertinent parts. We don't need
                //  anything beyond that.
                //
                //  YOU MAY ASK:
                //      why all the keys are re-written and messed
                //      in this way?
                //
                //  BECAUSE:
                //      We need specific keys
                //
                //  AFTER ALL:
                //      We could change those keys in the JSON, but
                //      for documentation, nah nah.

                stringList.Add("bannerData.general.layoutHeight", "layoutHeight");

                //
                //  General
                stringList.Add("bannerData.general.backgroundColor", "backgroundColor");
                stringList.Add("bannerData.general.backgroundColorDark", "backgroundColorDark");
                // Each colour is resolved here into a "Calculated" key using isDarkMode. The light
                // and dark source values are also copied unchanged through the string map, so the
                // caller gets both variants as well as the resolved one.
                if (isDarkMode)
                {
                    answer["backgroundColorCalculated"] = MobileData["bannerData"]["general"]["backgroundColorDark"].ToString();
                }
                else
                {
                    answer["backgroundColorCalculated"] = MobileData["bannerData"]["general"]["backgroundColor"].ToString();
                }

                //
                //  SUMMARY
                //

                //  Logo
                boolList.Add("bannerData.logo.show", "logoShow");
                // The raw MobileData URL is copied here even when it was rejected above, so
                // logoURL can differ from the file that was actually downloaded.
                stringList.Add("bannerData.logo.url", "logoURL");

                //  Title
                intList.Add("bannerData.summary.title.fontSize", "titleFontSize");
                boolList.Add("bannerData.summary.title.show", "titleShow");
                stringList.Add("bannerData.summary.title.text", "titleText");
                stringList.Add("bannerData.summary.title.textAlign", "titleTextAlign");
                stringList.Add("bannerData.summary.title.textColor", "titleTextColor");
                stringList.Add("bannerData.summary.title.textColorDark", "titleTextColorDark");
                if (isDarkMode)
                {
                    answer["titleTextColorCalculated"] = MobileData["bannerData"]["summary"]["title"]["textColorDark"].ToString();
                }
                else
                {
                    answer["titleTextColorCalculated"] = MobileData["bannerData"]["summary"]["title"]["textColor"].ToString();
                }

                //  Description
                intList.Add("bannerData.summary.description.fontSize", "descriptionFontSize");
                boolList.Add("bannerData.summary.description.show", "descriptionShow");
                //  Calculate the vendor numbers
                JArray vendors = dataForVendorList != null ? dataForVendorList["vendors"].ToObject<JArray>() : null;
                // numberOfVendors stays empty when there is no vendor list, so the placeholder
                // then becomes an empty bold pair.
                string numberOfVendors = "";
                // Only vendors with shouldShowVendor true and isGoogleVendor false are counted.
                // For example, with three vendors flagged (true, false), (true, true) and (false,
                // false), only the first counts, so the result is "1".
                if (vendors != null) numberOfVendors = vendors.Count(vendor => (bool)vendor["shouldShowVendor"] && !(bool)vendor["isGoogleVendor"]).ToString();
                // The placeholder is replaced inside MobileData itself, before the string loop
                // reads these paths. For a count of 1, "[VENDOR_NUMBER] partners" becomes
                // "<b>1</b> partners" in the description, the additional description and the DPD
                // description. All three text paths must exist, or ToString fails here.
                MobileData["bannerData"]["summary"]["description"]["text"] = MobileData["bannerData"]["summary"]["description"]["text"].ToString().Replace("[VENDOR_NUMBER]", "<b>" + numberOfVendors + "</b>");
                MobileData["bannerData"]["summary"]["additionalDescription"]["text"] = MobileData["bannerData"]["summary"]["additionalDescription"]["text"].ToString().Replace("[VENDOR_NUMBER]", "<b>" + numberOfVendors + "</b>");
                MobileData["bannerData"]["summary"]["dpdDescription"]["text"] = MobileData["bannerData"]["summary"]["dpdDescription"]["text"].ToString().Replace("[VENDOR_NUMBER]", "<b>" + numberOfVendors + "</b>");

                // The description text copied later is the text already substituted above, because
                // the loops run after the replacement.
                stringList.Add("bannerData.summary.description.text", "descriptionText");
                stringList.Add("bannerData.summary.description.textAlign", "descriptionTextAlign");
                stringList.Add("bannerData.summary.description.textColor", "descriptionTextColor");
                stringList.Add("bannerData.summary.description.textColorDark", "descriptionTextColorDark");
                if (isDarkMode)
                {
                    answer["descriptionTextColorCalculated"] = MobileData["bannerData"]["summary"]["description"]["textColorDark"].ToString();
                }
                else
                {
                    answer["descriptionTextColorCalculated"] = MobileData["bannerData"]["summary"]["description"]["textColor"].ToString();
                }

                //  Additional description
                intList.Add("bannerData.summary.additionalDescription.fontSize", "additionalDescriptionFontSize");
                boolList.Add("bannerData.summary.additionalDescription.show", "additionalDescriptionShow");
                stringList.Add("bannerData.summary.additionalDescription.text", "additionalDescriptionText");
                stringList.Add("bannerData.summary.additionalDescription.textAlign", "additionalDescriptionTextAlign");
                stringList.Add("bannerData.summary.additionalDescription.textColor", "additionalDescriptionTextColor");
                stringList.Add("bannerData.summary.additionalDescription.textColorDark", "additionalDescriptionTextColorDark");
                if (isDarkMode)
                {
                    answer["additionalDescriptionTextColorCalculated"] = MobileData["bannerData"]["summary"]["additionalDescription"]["textColorDark"].ToString();
                }
                else
                {
                    answer["additionalDescriptionTextColorCalculated"] = MobileData["bannerData"]["summary"]["additionalDescription"]["textColor"].ToString();
                }

                // The placement value comes from DomainData rather than MobileData, so it is set
                // directly instead of going through the maps.
                answer["additionalDescriptionPlacement"] = DomainData["BannerAdditionalDescPlacement"].ToString();

                //  DPD
                stringList.Add("bannerData.summary.dpdTitle.text", "dpdTitle");
                stringList.Add("bannerData.summary.dpdDescription.text", "dpdDescription");

                //
                //  BUTTONS
                //

                //  Close/Reject
                stringList.Add("bannerData.buttons.closeButton.color", "closeButtonColor");
                stringList.Add("bannerData.buttons.closeButton.colorDark", "closeButtonColorDark");
                if (isDarkMode)
                {
                    answer["closeButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["closeButton"]["colorDark"].ToString();
                }
                else
                {
                    answer["closeButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["closeButton"]["color"].ToString();
                }

                boolList.Add("bannerData.buttons.closeButton.showAsLink", "closeButtonShowAsLink");
                stringList.Add("bannerData.buttons.closeButton.borderRadius", "closeButtonBorderRadius");
                // The close button's font size goes through the string map, unlike the other font
                // sizes, which go through intList. It therefore stays in the server's text form
                // instead of becoming an integer.
                stringList.Add("bannerData.buttons.closeButton.fontSize", "closeButtonFontSize");
                boolList.Add("bannerData.buttons.closeButton.show", "closeButtonShow");
                boolList.Add("bannerData.buttons.closeButton.showText", "closeButtonShowText");
                stringList.Add("bannerData.buttons.closeButton.text", "closeButtonText");
                stringList.Add("bannerData.buttons.closeButton.textColor", "closeButtonTextColor");
                stringList.Add("bannerData.buttons.closeButton.textColorDark", "closeButtonTextColorDark");
                if (isDarkMode)
                {
                    answer["closeButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["closeButton"]["textColorDark"].ToString();
                }
                else
                {
                    answer["closeButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["closeButton"]["textColor"].ToString();
                }

                //H-FIX DPD
                if (MobileData["bannerData"]["buttons"]["closeButton"]["textColor"].ToString() == "")
                {
                    // When the close button's light text colour is empty, dark mode uses the
                    // button's own dark colour, and light mode falls back to the summary
                    // description's text colour. For example, an empty textColor with a
                    // description colour of #333333 gives #333333 in light mode. This overwrites
                    // the value resolved just above.
                    if (isDarkMode)
                    {
                        answer["closeButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["closeButton"]["textColorDark"].ToString();

                    }
                    else
                    {
                        answer["closeButtonTextColorCalculated"] = MobileData["bannerData"]["summary"]["description"]["textColor"].ToString();
                    }

                }
                else if (MobileData["bannerData"]["buttons"]["closeButton"]["textColorDark"].ToString() == "")
                {
                    // This branch runs only when the light colour is present but the dark one is
                    // empty. Dark mode then borrows the description's dark text colour, and light
                    // mode keeps the button's own light colour.
                    if (isDarkMode)
                    {
                        answer["closeButtonTextColorCalculated"] = MobileData["bannerData"]["summary"]["description"]["textColorDark"].ToString();
                    }
                    else
                    {
                        answer["closeButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["closeButton"]["textColor"].ToString();
                    }

                }

                //  Accept all
                stringList.Add("bannerData.buttons.acceptAll.borderRadius", "acceptAllButtonBorderRadius");
                stringList.Add("bannerData.buttons.acceptAll.color", "acceptAllButtonColor");
                stringList.Add("bannerData.buttons.acceptAll.colorDark", "acceptAllButtonColorDark");
                if (isDarkMode)
                {
                    answer["acceptAllButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["acceptAll"]["colorDark"].ToString();
                }
                else
                {
                    answer["acceptAllButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["acceptAll"]["color"].ToString();
                }

                intList.Add("bannerData.buttons.acceptAll.fontSize", "acceptAllButtonFontSize");
                boolList.Add("bannerData.buttons.acceptAll.show", "acceptAllButtonShow");
                stringList.Add("bannerData.buttons.acceptAll.text", "acceptAllButtonText");
                stringList.Add("bannerData.buttons.acceptAll.textColor", "acceptAllButtonTextColor");
                stringList.Add("bannerData.buttons.acceptAll.textColorDark", "acceptAllButtonTextColorDark");
                if (isDarkMode)
                {
                    answer["acceptAllButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["acceptAll"]["textColorDark"].ToString();
                }
                else
                {
                    answer["acceptAllButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["acceptAll"]["textColor"].ToString();
                }

                //  Reject all
                stringList.Add("bannerData.buttons.rejectAll.borderRadius", "rejectAllButtonBorderRadius");
                stringList.Add("bannerData.buttons.rejectAll.color", "rejectAllButtonColor");
                stringList.Add("bannerData.buttons.rejectAll.colorDark", "rejectAllButtonColorDark");
                if (isDarkMode)
                {
                    answer["rejectAllButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["rejectAll"]["colorDark"].ToString();
                }
                else
                {
                    answer["rejectAllButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["rejectAll"]["color"].ToString();
                }

                intList.Add("bannerData.buttons.rejectAll.fontSize", "rejectAllButtonFontSize");
                boolList.Add("bannerData.buttons.rejectAll.show", "rejectAllButtonShow");
                stringList.Add("bannerData.buttons.rejectAll.text", "rejectAllButtonText");
                stringList.Add("bannerData.buttons.rejectAll.textColor", "rejectAllButtonTextColor");
                stringList.Add("bannerData.buttons.rejectAll.textColorDark", "rejectAllButtonTextColorDark");
                if (isDarkMode)
                {
                    answer["rejectAllButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["rejectAll"]["textColorDark"].ToString();
                }
                else
                {
                    answer["rejectAllButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["rejectAll"]["textColor"].ToString();
                }

                //  Show preferences
                stringList.Add("bannerData.buttons.showPreferences.borderRadius", "showPreferencesButtonBorderRadius");
                stringList.Add("bannerData.buttons.showPreferences.color", "showPreferencesButtonColor");
                stringList.Add("bannerData.buttons.showPreferences.colorDark", "showPreferencesButtonColorDark");
                if (isDarkMode)
                {
                    answer["showPreferencesButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["showPreferences"]["colorDark"].ToString();
                }
                else
                {
                    answer["showPreferencesButtonColorCalculated"] = MobileData["bannerData"]["buttons"]["showPreferences"]["color"].ToString();
                }

                intList.Add("bannerData.buttons.showPreferences.fontSize", "showPreferencesButtonFontSize");
                boolList.Add("bannerData.buttons.showPreferences.show", "showPreferencesButtonShow");
                boolList.Add("bannerData.buttons.showPreferences.showAsLink", "showPreferencesButtonShowAsLink");
                // The show-preferences label comes from DomainData's AlertMoreInfoText, the same
                // source as manageMySettingsText below, not from MobileData button text.
                answer["showPreferencesButtonText"] = DomainData["AlertMoreInfoText"].ToString();
                stringList.Add("bannerData.buttons.showPreferences.textColor", "showPreferencesButtonTextColor");
                stringList.Add("bannerData.buttons.showPreferences.textColorDark", "showPreferencesButtonTextColorDark");
                if (isDarkMode)
                {
                    answer["showPreferencesButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["showPreferences"]["textColorDark"].ToString();
                }
                else
                {
                    answer["showPreferencesButtonTextColorCalculated"] = MobileData["bannerData"]["buttons"]["showPreferences"]["textColor"].ToString();
                }

                //  Vendor List
                boolList.Add("bannerData.buttons.vendorList.show", "vendorListShow");
                stringList.Add("bannerData.buttons.vendorList.text", "vendorListText");
                stringList.Add("bannerData.buttons.vendorList.textNonIAB", "vendorListTextNonIAB");
                stringList.Add("bannerData.buttons.vendorList.textColor", "vendorListTextColor");
                stringList.Add("bannerData.buttons.vendorList.textColorDark", "vendorListTextColorDark");
                if (isDarkMode)
                {
                    answer["vendorListTextColorCalculated"] = MobileData["bannerData"]["buttons"]["vendorList"]["textColorDark"].ToString();
                }
                else
                {
                    answer["vendorListTextColorCalculated"] = MobileData["bannerData"]["buttons"]["vendorList"]["textColor"].ToString();
                }

                //  Policy link
                stringList.Add("bannerData.links.policyLink.show", "policyLinkShow");
                // policyLink.show is mapped as a string, not through boolList, so it reaches the
                // answer in text form.
                stringList.Add("bannerData.links.policyLink.text", "policyLinkText");
                stringList.Add("bannerData.links.policyLink.textAlign", "policyLinkTextAlign");
                intList.Add("bannerData.links.policyLink.fontSize", "policyLinkFontSize");
                stringList.Add("bannerData.links.policyLink.textColor", "policyLinkTextColor");
                stringList.Add("bannerData.links.policyLink.textColorDark", "policyLinkTextColorDark");
                if (isDarkMode)
                {
                    answer["policyLinkTextColorCalculated"] = MobileData["bannerData"]["links"]["policyLink"]["textColorDark"].ToString();
                }
                else
                {
                    answer["policyLinkTextColorCalculated"] = MobileData["bannerData"]["links"]["policyLink"]["textColor"].ToString();
                }

                // The policy URL is copied as found. No check on its form is applied here, unlike
                // the logo URL.
                stringList.Add("bannerData.links.policyLink.url", "policyLinkURL");


                //
                //  NEW 6.34 CONFIG
                //
                if (sdkVersionDbl() >= 6.34)
                {
                    // For 6.34 and later these two labels come from DomainData. Older versions get
                    // empty strings, so both keys are always present in the answer.
                    answer["bannerCloseButtonText"] = DomainData["BannerCloseButtonText"].ToString();
                    answer["pcPrivacyLinkActionAriaLabel"] = DomainData["PCPrivacyLinkActionAriaLabel"].ToString();
                }
                else
                {
                    answer["bannerCloseButtonText"] = "";
                    answer["pcPrivacyLinkActionAriaLabel"] = "";
                }

                //
                //  Finalize and rename the keys and values
                //  First the strings
                foreach (DictionaryEntry item in (ListDictionary)stringList)
                {
                    string value = null;
                    // A string path that PathExists does not confirm is written as null, so every
                    // mapped target key is present in the answer even when its source is absent.
                    // The string loop runs first, so an int or bool mapping that uses the same
                    // target name would overwrite it.
                    if (PathExists((JObject)MobileData, item.Key.ToString()))
                    {
                        value = ((JObject)MobileData).SelectToken(item.Key.ToString()).ToString();
                    }

                    ((JObject)answer)[item.Value] = value;
                }

                //  other ints
                foreach (DictionaryEntry item in (ListDictionary)intList)
                {
                    // A missing int path becomes 0. ToObject<int> throws if the token cannot be
                    // converted to an integer.
                    int value = 0;
                    if (PathExists((JObject)MobileData, item.Key.ToString()))
                    {
                        value = ((JObject)MobileData).SelectToken(item.Key.ToString()).ToObject<int>();
                    }

                    ((JObject)answer)[item.Value] = value;
                }

                //  and the bools
                foreach (DictionaryEntry item in (ListDictionary)boolList)
                {
                    // A missing bool path becomes false. These loops also overwrite any Calculated
                    // key written earlier only if a target name matches one, and none of the names
                    // mapped here do.
                    bool value = false;
                    if (PathExists((JObject)MobileData, item.Key.ToString()))
                    {
                        value = ((JObject)MobileData).SelectToken(item.Key.ToString()).ToObject<bool>();
                    }

                    ((JObject)answer)[item.Value] = value;
                }

                //
                //  Some that usually live in the DomainData but are also on banner
                //
                answer["dpdShow"] = answer["dpdDescription"].ToString().Length > 0;
                // These values come straight from DomainData and CommonData. Like dpdShow just
                // above, they are written after the three loops. dpdShow depends on that order,
                // because it reads the dpdDescription value the string loop has just copied and is
                // true only when that text is non-empty.
                answer["bannerTitle"] = DomainData["BannerTitle"].ToString();
                answer["bannerNoticeText"] = DomainData["AlertNoticeText"].ToString();
                answer["showManageMySettingsButton"] = CommonData["ShowBannerCookieSettings"].ToObject<bool>();
                answer["manageMySettingsText"] = DomainData["AlertMoreInfoText"].ToString();
                answer["showRejectAllButton"] = DomainData["BannerShowRejectAllButton"].ToObject<bool>();
                answer["rejectAllText"] = DomainData["BannerRejectAllButtonText"].ToString();
                answer["showAcceptAllButton"] = CommonData["ShowBannerAcceptButton"].ToObject<bool>();
                answer["acceptAllText"] = DomainData["AlertAllowCookiesText"].ToString();
                answer["bannerIABPartnersLink"] = DomainData["BannerIABPartnersLink"].ToString();

                // The answer mixes keys mapped from MobileData, Calculated colour keys, DomainData
                // and CommonData values, and the local logo path.
                return answer;
            }
            catch (Exception e)
            {
                // The full exception text, including its message and stack information, goes to
                // the logger before it is thrown again.
                TELDANIX_logger("buildDataForBanner error -> " + e.ToString());
                throw e;
            }
        }


        /// <summary>
        /// Finish building the data for the banner view for pre 6.24 versions.
        /// </summary>
        /// <returns>The data for banner.</returns>
        async Task<Newtonsoft.Json.Linq.JObject> buildDataForBannerPre624(Newtonsoft.Json.Linq.JObject serverData)
        {
            //Now that we have everything we need, build the results from the pertinent parts. We don't need anything beyond that.
            JObject culture = serverData.GetValue("culture").ToObject<JObject>();
            // This builder has no try/catch of its own. When it is called from buildDataForBanner,
            // its failures are logged by that method's catch.
            JObject DomainData = culture.GetValue("DomainData").ToObject<JObject>();
            JObject CommonData = culture.GetValue("CommonData").ToObject<JObject>();
            JObject mobileData = culture.GetValue("MobileData").ToObject<JObject>();
            JObject answer = new JObject();

            //Load the branding logo
            string logoURL = CommonData["OptanonLogo"].ToString();
            // The logo is chosen by the same rule as in the newer builder: OptanonLogo, unless the
            // MobileData URL is non-empty and starts with "http".
            if (mobileData != null)
            {
                string? logoURL2 = mobileData["bannerData"]["logo"]["url"].ToObject<string>();
                if (logoURL2 != null && logoURL2 != String.Empty)
                {
                    if (logoURL2.ToLower().StartsWith("http"))
                    {
                        logoURL = logoURL2;
                    }
                }
            }

            // The last downloaded URL is remembered in preferences. The "-1" default means any
            // real URL counts as changed on the first run, so a download always happens then.
            string brandingLogoURL = Preferences.Get("SolviTro_brandingLogoURL", "-1");

            // An unchanged URL skips the download and keeps whatever path brandingLogoPath already
            // holds from an earlier run.
            if (brandingLogoURL != logoURL)
            {
                // The name is fixed and takes its extension from the text after the URL's last
                // dot. For example, a URL ending in logo.svg saves as bannerBrandingLogo.svg, so
                // each new download replaces the same name instead of piling up files.
                string savePath = String.Format("{0}/{1}.{2}", m_SolviTro_ImagesDirectory, "bannerBrandingLogo", logoURL.Split('.').Last());
                Preferences.Set("brandingLogoPath", savePath);
                // The URL is recorded only after the awaited download returns. If the download
                // throws, the stored URL stays unchanged and the next call tries again.
                await DownloadFile(new System.Uri(logoURL), savePath);
                Preferences.Set("SolviTro_brandingLogoURL", logoURL);
            }

            // Background colour is always empty for these versions, and no logo path key is added.
            // The newer builder's colour, font and Calculated keys are also absent, so callers
            // must handle the smaller key set.
            answer["backgroundColor"] = "";
            answer["bannerTitle"] = DomainData["BannerTitle"].ToString();
            answer["bannerNoticeText"] = DomainData["AlertNoticeText"].ToString();
            answer["showManageMySettingsButton"] = CommonData["ShowBannerCookieSettings"].ToObject<bool>();
            answer["manageMySettingsText"] = DomainData["AlertMoreInfoText"].ToString();
            answer["showRejectAllButton"] = DomainData["BannerShowRejectAllButton"].ToObject<bool>();
            answer["rejectAllText"] = DomainData["BannerRejectAllButtonText"].ToString();
            answer["showAcceptAllButton"] = CommonData["ShowBannerAcceptButton"].ToObject<bool>();
            answer["acceptAllText"] = DomainData["AlertAllowCookiesText"].ToString();
            answer["bannerDPDTitle"] = DomainData["BannerDPDTitle"].ToString();
            // The DPD description is copied as a JSON array from DomainData, not as the single
            // string that the newer builder produces under dpdDescription.
            answer["bannerDPDDescription"] = DomainData["BannerDPDDescription"].ToObject<JArray>();
            answer["bannerIABPartnersLink"] = DomainData["BannerIABPartnersLink"].ToString();
            answer["preferenceCenterMainText"] = DomainData["MainText"].ToString();
            answer["preferenceCenterMainInfotext"] = DomainData["MainInfoText"].ToString();

            // Besides the shared banner keys, this answer carries DPD and preference-centre text
            // under key names that do not appear in the newer builder's output.
            return answer;
        }
        #endregion
    }
}
