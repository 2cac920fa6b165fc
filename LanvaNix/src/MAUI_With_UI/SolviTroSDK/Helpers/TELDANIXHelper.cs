using Newtonsoft.Json.Linq;
using SolviTro;
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using LORRELIX.SolviTroSDK.Helpers;

namespace MAUI_With_UI.SolviTroSDK.Helpers
{
    /// <summary>
    /// Static wrapper around the consent service's shared instance; restarts it with the parameters
    /// saved by the settings screen.
    /// </summary>
    public class TELDANIXHelper
    {
        static string domaindata_url = "https://mobile-data.solvitro.io/bannersdk/v2/applicationdata";
        static string storageLocation = string.Empty;
        static string domainIdentifier = string.Empty;
        static string languageCode = string.Empty;
        static string apiVersion = string.Empty;
        static string countryCodeOverride = string.Empty;
        /// <summary>
        /// Null here means the key is left out of sdkParams unless SDK_Loaded was "true" and the
        /// value was reloaded from Preferences.
        /// </summary>
        static string regionCodeOverride = null;
        static string identifier = null;

        /// <summary>
        /// Public and static, so whatever sets it is read by both this class and the settings
        /// screen when building parameters.
        /// </summary>
        public static string syncProfile = null;
        public static string syncProfileAuth = null;
        /// <summary>
        /// Filled only when SDK_Loaded is "true"; init_SolviTroSDK is called only in that case.
        /// </summary>
        static Dictionary<string, string> sdkParams;
        public static event EventHandler OTUI_DataIsReady;

        #region SDK Properties
        public static bool ShowBanner => SolviTro.CMPSDK.sharedInstance.showBanner;
        /// <summary>
        /// Writes to the service only when the value actually changes.
        /// </summary>
        public static bool IsDarkMode { get => SolviTro.CMPSDK.sharedInstance.isDarkMode; set { if (SolviTro.CMPSDK.sharedInstance.isDarkMode != value) SolviTro.CMPSDK.sharedInstance.isDarkMode = value;} }
        public static List<string> SessionLogs => SolviTro.CMPSDK.sharedInstance.sessionLogs;
        public static JObject DataForBanner => SolviTro.CMPSDK.sharedInstance.dataForBanner;
        public static JObject DataForPreferenceCenter => SolviTro.CMPSDK.sharedInstance.dataForPreferenceCenter;
        public static JObject DataForVendorList => SolviTro.CMPSDK.sharedInstance.dataForVendorList;
        public static JObject DsIdInfo => SolviTro.CMPSDK.sharedInstance.getDsIdDetails();
        #endregion

        #region Functions:SolviTroSDK
        /// <summary>
        /// This method will enable OT CMP API to the WebView used to present OT Banner
        /// </summary>
        public static void EnableCmpApi()
        {
            SolviTro.CMPSDK.sharedInstance.EnableCmpApi();
        }

        /// <summary>
        /// Use this function to set up the SDK parameters after SDK has been loaded
        /// </summary>
        public static void SetupSDKParameters()
        {
            // 1. SolviTro SDK can be reinitiazed so this bool will check if we continue setting up parameters
            bool SDK_Loaded = string.Equals(GetSDKParameters("SDK_Loaded", "false"), "true");
            // The dictionary is rebuilt on each call, so values from an earlier call never carry
            // over.
            if (SDK_Loaded)
            {
                // Read the parameters stored from a previous session
                var IsPlatformMobile = DeviceInfo.Current.Platform == DevicePlatform.iOS || DeviceInfo.Current.Platform == DevicePlatform.Android;
                // After this call every value read from Preferences is non-null, so all eight base
                // keys are always added; only the sync keys can be absent.
                InitializeParametersFromPreferences();
                sdkParams = new Dictionary<string, string>();
                if (domaindata_url != null) sdkParams.Add("domaindata_url", domaindata_url);
                if (storageLocation != null) sdkParams.Add("storageLocation", storageLocation);
                if (domainIdentifier != null) sdkParams.Add("domainIdentifier", domainIdentifier);
                if (languageCode != null) sdkParams.Add("languageCode", languageCode);
                if (apiVersion != null) sdkParams.Add("apiVersion", apiVersion);
                if (countryCodeOverride != null) sdkParams.Add("countryCodeOverride", countryCodeOverride);
                if (regionCodeOverride != null) sdkParams.Add("regionCodeOverride", regionCodeOverride);
                if (identifier != null) sdkParams.Add("identifier", identifier);
                // The sync values are not read from Preferences here; they come only from the
                // static fields.
                if (syncProfile != null) sdkParams.Add("syncProfile", syncProfile);
                if (syncProfileAuth != null) sdkParams.Add("syncProfileAuth", syncProfileAuth);

                //3. If Test Android or iOS then add User Agent
                if (IsPlatformMobile)
                {
                    string userAgent = UserAgentStrings.GetUserAgentString();
                    sdkParams.Add("UserAgent", userAgent);
                    SolviTro.CMPSDK.sharedInstance.sessionLogs.Add("UserAgent: " +  userAgent);
                }
            }
            // 2. Pass the listeners in the OT sdk to detect events in the UI of say the banner or pc.
            SolviTro.CMPSDK.sharedInstance.SolviTroEventsSubscription -= SDK_Event_Handler;
            SolviTro.CMPSDK.sharedInstance.SolviTroEventsSubscription += SDK_Event_Handler;
            // 3. Start the SDK with the stored parameters.
            if (SDK_Loaded)
            {
                init_SolviTroSDK();
            }
        }

        /// <summary>
        /// Repeats the SDK_Loaded check, so when it is false the statics keep their earlier values.
        /// </summary>
        private static void InitializeParametersFromPreferences()
        {
            bool SDK_Loaded = string.Equals(GetSDKParameters("SDK_Loaded", "false"), "true");
            if (SDK_Loaded)
            {
                // The URL is always the fixed address and is never read from storage.
                domaindata_url = "https://mobile-data.solvitro.io/bannersdk/v2/applicationdata";
                storageLocation = GetSDKParameters("storageLocation", string.Empty);
                domainIdentifier = GetSDKParameters("domainIdentifier", string.Empty);
                languageCode = GetSDKParameters("languageCode", string.Empty);
                apiVersion = GetSDKParameters("apiVersion", string.Empty);
                countryCodeOverride = GetSDKParameters("countryCodeOverride", string.Empty);
                regionCodeOverride = GetSDKParameters("regionCodeOverride", string.Empty);
                identifier = GetSDKParameters("identifier", string.Empty);
            }
        }

        static string GetSDKParameters(string key, string defaultValue)
        {
            return Preferences.Get(key, defaultValue);
        }

        /// <summary>
        /// This will check if SDK is loaded in the app or not
        /// </summary>
        /// <returns></returns>
        public static bool IsSDKLoaded()
        {
            // Any stored value other than exactly "true", including a missing key, counts as not
            // loaded.
            return string.Equals(GetSDKParameters("SDK_Loaded", "false"), "true");
        }

        /// <summary>
        /// This method can be used to print banner rendering Reason. Developers can call this method from onPageFinishedLoading() method of WebViewClient after calling showBanner method so that rendering reasons will be printed first.
        /// iOS developers can use "WKNavigation" of "webView(_ webView: WKWebView, didFinish navigation: WKNavigation!)" method to call this function
        /// </summary>
        public static void printBannerDisplayReason()
        {
            // Prints the reason code the SDK recorded for the banner decision.
            SolviTro.CMPSDK.sharedInstance.printBannerDisplayReason();
        }

        /// <summary>
        /// This will initiazle the SDK if the sdkParams were loaded from a previous session
        /// </summary>
        public async static void init_SolviTroSDK()
        {
            var result = await CMPSDK.sharedInstance.StartSDK(sdkParams);
            bool hasException = result.hasException;
        }

        /// <summary>
        /// Call this function will switch the current profile to the DSID provided
        /// </summary>
        /// <param name="DSID"></param>
        public static void switchProfile(string DSID)
        {
            SolviTro.CMPSDK.sharedInstance.switchUserProfile(DSID);
        }

        /// <summary>
        /// Call this function to delete a profile given in the DSID param
        /// </summary>
        /// <param name="DSID"></param>
        public static void deleteProfile(string DSID)
        {
            SolviTro.CMPSDK.sharedInstance.deleteProfile(DSID);
        }

        /// <summary>
        /// Call this function to rename a profile from the DSID the profile desired to be renamed to another DSID
        /// </summary>
        /// <param name="fromDSID"></param>
        /// <param name="toDSID"></param>
        public static void renameProfile(string fromDSID, string toDSID)
        {
            SolviTro.CMPSDK.sharedInstance.renameProfile(fromDSID, toDSID);
        }

        /// <summary>
        /// Call this function to get the list of profiles currently stored
        /// </summary>
        public static List<Dictionary<string, object>> userProfiles()
        {
            return SolviTro.CMPSDK.sharedInstance.userProfiles();
        }

        /// <summary>
        /// Call this function to enable or disable a Category with Lawful basis consent. If autoUpdateParentChildRelationship is true then parent and child consents values will be updated accordingly.
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForCategoryOnChangesList(string categoryId, bool consentValue, bool autoUpdateParentChildRelationship=true)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForCategoryOnChangesList(categoryId, consentValue, autoUpdateParentChildRelationship);
        }

        /// <summary>
        /// Call this function to enable or disable a Category with LegitimateInterest basis consent. A Category ID can have more than one consents/basis like legitimate interest, consent, ect. 
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForCategoryLegitimateInterestOnChangesList(string categoryId, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForCategoryLegitimateInterestOnChangesList(categoryId, consentValue);
        }

        /// <summary>
        /// Call this function to UpdateConsentValue for SDK. This function accepts a comma seperated list of SDKs
        /// </summary>
        /// <param name="SdkIds"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForSDK(string SdkIds, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForSDK(SdkIds, consentValue);
        }

        /// <summary>
        /// Call this method to update single SDK consent value.
        /// <br><br> <b>Note:</b> This function accepts iOS recommended unique ID - i_ID and Android recommended unique ID - c_ID.</br>
        /// </summary>
        /// <param name="SdkIds"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForSDKs(string SdkIds, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForSDKs(SdkIds, consentValue);
        }

        /// <summary>
        /// Call this function to UpdateConsentValue for Vendor.
        /// <br><br><b>Note:</b> Below function is applicable for IABVendors only</br>
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForVendor(string vendorId, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForVendor(vendorId, consentValue);
        }

        /// <summary>
        /// Call this function to UpdateConsentValue for Vendor.
        /// <br><br><b>Note:</b> Below function is applicable for IABVendors only</br>
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForVendorLegitimateInterest(string vendorId, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForVendorLegitimateInterest(vendorId, consentValue);
        }

        /// <summary>
        /// Call this function to UpdateConsentValue for recommended unique ID.
        /// <br><br>This function accepts comma seperated list of vendor IDs (Only IAB Vendors will be considered).</br>
        /// </summary>
        /// <param name="vendorIds"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForVendors(string vendorIds, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForVendors(vendorIds, consentValue);
        }

        /// <summary>
        /// Call this function to updateconsent for Google Vendor.
        /// <br><br><b>Note:</b>Except Additional Tech Provider Enable/Disable, all other google vendor methods applicable if showGoogleVendors flag is true</br>
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForGoogleVendor(string vendorId, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForGoogleVendor(vendorId, consentValue);
        }

        /// <summary>
        /// Call this function to updateconsent for Google Vendor
        /// <br><br><b>Note:</b>Except Additional Tech Provider Enable/Disable, all other google vendor methods applicable if showGoogleVendors flag is true</br>
        /// </summary>
        /// <param name="vendorIds"></param>
        /// <param name="consentValue"></param>
        public static void UpdateConsentValueForGoogleVendors(string vendorIds, bool consentValue)
        {
            SolviTro.CMPSDK.sharedInstance.updateConsentValueForGoogleVendors(vendorIds, consentValue);
        }
        #endregion

        #region Functions: Banner Setup

        /// <summary>
        /// Use this function to receive updates from the SolviTroSDK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void SDK_Event_Handler(object sender, SolviTroEventArgs e)
        {
            switch (e.eventName)
            {
                case SolviTroEvent.EventNamesEnum.DATA_IS_READY:
                    //Notify the UI that the SDK data is ready
                    OTUI_DataIsReady?.Invoke(sender, e);
                    string folder = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    _ = Path.Combine(folder, "SOLVITRO");
                    break;
                case SolviTroEvent.EventNamesEnum.MULTIPLE_USER_PROFILES_ALERT:
                    //This event comes when there are 2 more profiles and switches back to SolviTro singleton profile 
                    if (Application.Current.MainPage != null)
                    {
                        // Throws if the property bag has no "message" entry; the alert task is not
                        // awaited.
                        Application.Current.MainPage.DisplayAlert("User Profile Management", e.eventPropertybag["message"].ToString(), "Ok");
                    }
                    break;
            }
        }
        #endregion
    }
}
