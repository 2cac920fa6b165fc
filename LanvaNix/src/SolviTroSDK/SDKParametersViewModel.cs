/*
 * A settings page view model that collects SDK start parameters, stores them in Preferences and
 * starts the shared CMPSDK instance. The navigation constructor loads the stored keys into
 * bindable properties and locks editing once a load has been saved. ReloadSDK builds a parameter
 * dictionary from the properties, saves it, adds a user agent on mobile and passes it to
 * init_SolviTro, which reports the outcome and re-enables the button. ClearData blanks the
 * properties and stored keys and resets SDK_Loaded to "false". TELDANIXHelper.SetupSDKParameters
 * reads the same Preferences keys, so key names must match on both sides.
 */
using SolviTro;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Maui.Storage;
using System.Threading.Tasks;
using System;
using Microsoft.Maui.Devices;
using MAUI_With_UI.SolviTroSDK.Helpers;
using Microsoft.Maui.Graphics;
using static MAUI_With_UI.SolviTroSDK.Helpers.TELDANIXHelper;
using LanvaNix._Common.ViewModels;

namespace SolviTroSDK
{
    public class SDKParametersViewModel : BaseViewModel 
    {
        private INavigation _navigation;
        #region Constructors
        /// <summary>
        /// This constructor keeps the field initializer defaults and leaves _navigation unset, so
        /// the navigation steps in HomePageTask and init_SolviTro depend on the other constructor.
        /// </summary>
        public SDKParametersViewModel()
        {

        }
        public SDKParametersViewModel(INavigation navigation)
        {
            _navigation = navigation;
            // Each stored value replaces the field default, and a key that was never saved yields
            // string.Empty. For example, on first run CDNLocation becomes "" rather than "qa".
            CDNLocation = GetSDKParameters("storageLocation", string.Empty);
            DomainID = GetSDKParameters("domainIdentifier", string.Empty);
            Language = GetSDKParameters("languageCode", string.Empty);
            APIVersion = GetSDKParameters("apiVersion", string.Empty);
            CountryCode = GetSDKParameters("countryCodeOverride", string.Empty);
            RegionCode = GetSDKParameters("regionCodeOverride", string.Empty);
            DataSubjectIdentifier = GetSDKParameters("identifier", string.Empty);
            // SDK_Loaded is kept as the string "true" or "false", not as a bool. SaveSDKParameters
            // writes "true" before the start result is known, so the entries stay locked until
            // ClearData sets it back.
            if (string.Equals(GetSDKParameters("SDK_Loaded", "false"), "true"))
            {
                EntryEnabled = false;
            }
        }
        #endregion

        #region Properties
        private string _CDNLocation = "qa";
        public string CDNLocation
        {
            get { return _CDNLocation; }
            set { SetProperty(ref _CDNLocation, value); }
        }

        private string _DomainID = "YOUR_DOMAIN_IDENTIFIER";
        public string DomainID
        {
            get { return _DomainID; }
            set { SetProperty(ref _DomainID, value); }
        }

        private string _Language = "en";
        public string Language
        {
            get { return _Language; }
            set { SetProperty(ref _Language, value); }
        }

        private string _CountryCode = "ES";
        public string CountryCode
        {
            get { return _CountryCode; }
            set { SetProperty(ref _CountryCode, value); }
        }

        private string _RegionCode = string.Empty;
        public string RegionCode
        {
            get { return _RegionCode; }
            set { SetProperty(ref _RegionCode, value); }
        }

        private string _APIVersion = "latest";
        public string APIVersion
        {
            get { return _APIVersion; }
            set { SetProperty(ref _APIVersion, value); }
        }

        private string _DataSubjectIdentifier = string.Empty;
        public string DataSubjectIdentifier
        {
            get { return _DataSubjectIdentifier; }
            set { SetProperty(ref _DataSubjectIdentifier, value); }
        }

        private string _JsonOutput = string.Empty;
        public string JsonOutput
        {
            get { return _JsonOutput; }
            set { SetProperty(ref _JsonOutput, value); }
        }

        private Color _JsonColor = Colors.Green;
        public Color JsonColor
        {
            get { return _JsonColor; }
            set { SetProperty(ref _JsonColor, value); }
        }

        /// <summary>
        /// Bound to the input fields. It becomes false after a stored load or a successful start,
        /// and true again after ClearData.
        /// </summary>
        private bool _EntryEnabled = true;
        public bool EntryEnabled
        {
            get 
            { 
                return _EntryEnabled; 
            }
            set 
            { 
                SetProperty(ref _EntryEnabled, value); 
            }
        }
        
        /// <summary>
        /// SDKDownloadEnabled and EnabledColor always change together: false with gray while a
        /// start is running, then true with green once init_SolviTro finishes, on either outcome.
        /// </summary>
        private bool _SDKDownloadEnabled = true;
        public bool SDKDownloadEnabled
        {
            get 
            { 
                return _SDKDownloadEnabled; 
            }
            set 
            { 
                SetProperty(ref _SDKDownloadEnabled, value); 
            }
        }

        private Color _EnabledColor = Colors.Green;
        public Color EnabledColor
        {
            get { return _EnabledColor; }
            set { SetProperty(ref _EnabledColor, value); }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Each read of the property creates a new Command that wraps ReloadSDKTask.
        /// </summary>
        public ICommand ReloadSDK
        {
            get
            {
                return new Command(async () =>
                {
                    await ReloadSDKTask();
                });
            }
        }

        //Init SolviTro SDK and read the sdkParams variable
        private async Task ReloadSDKTask()
        {
            //1. Disable fields
            SDKDownloadEnabled = false;
            // The button and its colour are restored only in init_SolviTro, after the start call
            // has completed either way.
            EnabledColor = Colors.Gray;
            //2. Read fields
            var sdkParams = new Dictionary<string, string>
            {
                { "domaindata_url", "https://mobile-data.solvitro.io/bannersdk/v2/applicationdata"},
                { "storageLocation", CDNLocation },
                { "domainIdentifier", DomainID },
                { "languageCode", Language },
                { "apiVersion", APIVersion },
                { "countryCodeOverride", CountryCode },
                { "regionCodeOverride", RegionCode },
                { "identifier", DataSubjectIdentifier },
            };

            // The sync keys come from TELDANIXHelper's public static fields and are added only
            // when syncProfile is exactly "true". Any other value, including null, leaves both
            // keys out.
            if (TELDANIXHelper.syncProfile == "true")
            {
                sdkParams.Add("syncProfileAuth", TELDANIXHelper.syncProfileAuth);
                sdkParams.Add("syncProfile", TELDANIXHelper.syncProfile);
            }
            // Saving happens before the UserAgent entry is added, so the user agent is sent to
            // StartSDK but never written to Preferences. SetupSDKParameters rebuilds it on the
            // next session.
            SaveSDKParameters(sdkParams);

            // Only iOS and Android add a UserAgent entry, and the same value is logged to the
            // SDK's session logs.
            if (DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.Android)
            {
                string userAgent = LORRELIX.SolviTroSDK.Helpers.UserAgentStrings.GetUserAgentString();
                sdkParams.Add("UserAgent", userAgent);
                CMPSDK.sharedInstance.sessionLogs.Add("UserAgent: " +  userAgent);
            }

            //3. Init SDK
            init_SolviTro(sdkParams);
        }

        //Clears all the stored SDKParameters from previous sessions
        public ICommand ClearData
        {
            get
            {
                return new Command(async () =>
                {
                    await ClearDataTask();
                });
            }
        }
        private async Task ClearDataTask()
        {
            CDNLocation = string.Empty;
            DomainID = string.Empty;
            Language = string.Empty;
            CountryCode = string.Empty;
            RegionCode = string.Empty;
            APIVersion = string.Empty;
            DataSubjectIdentifier = string.Empty;
            // Keys are overwritten with empty strings rather than removed, so a later
            // Preferences.Get returns "" and not the caller's default. The syncProfile and
            // syncProfileAuth keys are not touched here.
            Preferences.Set("domaindata_url", "");
            Preferences.Set("storageLocation", "");
            Preferences.Set("domainIdentifier", "");
            Preferences.Set("languageCode", "");
            Preferences.Set("apiVersion", "");
            Preferences.Set("countryCodeOverride", "");
            Preferences.Set("regionCodeOverride", "");
            Preferences.Set("identifier", "");
            // With "false" stored, SetupSDKParameters neither rebuilds the parameters nor starts
            // the SDK on the next launch.
            Preferences.Set("SDK_Loaded", "false");
            CMPSDK.sharedInstance.ClearTELDANIXData();
            JsonOutput = "Success, data is now cleared";
            EntryEnabled = true;
            // No other step awaits anything, so this line only completes the async Task signature
            // that the Command lambda awaits.
            await Task.CompletedTask;
        }

        //Navigates to Home Screen
        public ICommand HomePage
        {
            get
            {
                return new Command(async () =>
                {
                    await HomePageTask();
                });
            }
        }
        private async Task HomePageTask()
        {
            await _navigation.PopToRootAsync();
        }
        #endregion

        #region Functions
        /// <summary>
        /// This function will do the following steps in order:
        /// 1. Call init function that will start SolviTro SDK
        /// 2. Showing results of operation in the UI
        /// 3. Restoring the Reload Button and Entry properties to previous state
        /// </summary>
        /// <param name="sdkParams"></param>
        async void init_SolviTro(Dictionary<string, string> sdkParams)
        {
            // init_SolviTro is async void and ReloadSDKTask does not await it, so the command
            // finishes before the start does. Failure is detected through result.hasException
            // rather than by catching an exception.
            var result = await CMPSDK.sharedInstance.StartSDK(sdkParams);
            if (result.hasException)
            {
                JsonOutput = "An error has ocurred while downloading the data";
                JsonColor = Colors.Red;
            }
            else
            {
                JsonOutput = "Success!!!Please proceed to Home Screen";
                JsonColor = Colors.Green;
                EntryEnabled = false;
                // When the SDK reports a banner should show, the page waits 700 ms so the success
                // text is visible, then pops itself.
                if (SolviTro.CMPSDK.sharedInstance.showBanner)
                {
                    await Task.Delay(700);
                    await _navigation.PopAsync();
                }
            }
            // Runs after both the failure and success branches, and after the pop when one occurs.
            SDKDownloadEnabled = true;
            EnabledColor = Colors.Green;
        }
        
        void SaveSDKParameters(Dictionary<string, string> sdkParams)
        {
            // The indexer needs all eight base keys; ReloadSDKTask always puts them in the
            // dictionary before calling this.
            Preferences.Set("domaindata_url", sdkParams["domaindata_url"]);
            Preferences.Set("storageLocation", sdkParams["storageLocation"]);
            Preferences.Set("domainIdentifier", sdkParams["domainIdentifier"]);
            Preferences.Set("languageCode", sdkParams["languageCode"]);
            Preferences.Set("apiVersion", sdkParams["apiVersion"]);
            Preferences.Set("countryCodeOverride", sdkParams["countryCodeOverride"]);
            Preferences.Set("regionCodeOverride", sdkParams["regionCodeOverride"]);
            Preferences.Set("identifier", sdkParams["identifier"]);
            // ContainsKey keeps the indexer from throwing when the sync keys were not added.
            // syncProfileAuth is read only when syncProfile is present and equals "true", which is
            // when ReloadSDKTask adds both.
            if (sdkParams.ContainsKey("syncProfile") && sdkParams["syncProfile"] == "true")
            {
                Preferences.Set("syncProfile", sdkParams["syncProfile"]);
                Preferences.Set("syncProfileAuth", sdkParams["syncProfileAuth"]);
            }
            // Written last, after all the parameter keys are stored.
            Preferences.Set("SDK_Loaded", "true");
        }
        
        string GetSDKParameters(string key,string defaultValue)
        {
            return Preferences.Get(key, defaultValue);
        }
        #endregion
    }
}
