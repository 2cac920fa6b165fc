/*
 * Holds the consent SDK's central state and its startup path. StartSDK validates the caller's
 * parameter dictionary and selects the active profile through the dataSubjectID setter. It then
 * loads cached selections from preferences and files and awaits initTELDANIXDataAsync. If
 * reconsent is due, it wipes saved consents and restores factory defaults before starting a timer
 * that drains the send queues every five seconds. Lazy properties such as DomainData, CommonData
 * and domainData_Groups cache slices of m_serverData, so StartSDK nulls some of those caches
 * before reloading, and shouldShowBanner runs an ordered rule list that sets
 * bannerDisplayReasonCode as a side effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using SolviTro.Interfaces;
using SolviTro.CustomHelpers;
using SolviTro.Models;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Security;
using System.Threading.Tasks;
using SolviTro.Models.BannerAPI;
using SolviTro.DataBuilders;
using System.Linq;
using System.IO;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Essentials;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Parsed result of GetOtCmpSdkData, assigned only in the isCmpApiEnabled branch of
        /// StartSDK; the isDarkMode setter reads its banner data to adjust m_BannerUIData for the
        /// new mode.
        /// </summary>
        internal SolviTro.Models.ServerDataModel? cmpServerData = null;
        /// <summary>
        /// Root JSON whose culture and domain sections DomainData, MobileData, CommonData and
        /// RegionIdentifier read; while it is null those getters return whatever they last cached
        /// (null at first), and isIabEnabled and iabType fall back to their defaults.
        /// </summary>
        internal JObject? m_serverData;
        internal JObject? m_vendorList;
        internal JObject? m_googleVendorList;
        /// <summary>
        /// Reset to 0 in both StartSDK branches before loadCache, so each start begins with no
        /// remembered maximum.
        /// </summary>
        private long m_maxVendorIDFromVendorList = 0;
        internal JObject? m_BannerUIData;
        internal JObject? m_PreferenceCenterUIData;
        internal JObject? m_vendorListUIData;
        internal JObject? m_regionIdentifier;
        private string m_storageLocation;
        private string m_domainIdentifier;
        private string m_languageCode;
        private string? m_otCountryCode = null;
        private string? m_otRegionCode = null;
        /// <summary>
        /// All data and selection file paths below are resolved from DirectoryService in
        /// initializeVariables; loadCache reads the three user selection files only if they exist.
        /// </summary>
        private string m_OTDataFilePath;
        private string m_SolviTroVendorListFilePath;
        private string m_SolviTroGoogleVendorListFilePath;
        private string m_SolviTro_vendorConsentUserSelectionsFilePath;
        private string m_SolviTro_vendorLIUserSelectionsFilePath;
        private string m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath;
        /// <summary>
        /// Region type remembered by RegionsChanged between calls; when it is null or empty,
        /// RegionsChanged seeds it with the current region type before comparing.
        /// </summary>
        internal string m_SolviTroRegionIdentifier;
        private string m_SolviTro_ImagesDirectory;
        private string m_ACTIVE_PROFILE_DIR;
        private string m_ALL_PROFILES_DIR;

        /// <summary>
        /// Reset to false at the end of each StartSDK run, in both branches.
        /// </summary>
        internal bool m_isInitBecauseProfileSwitch = false;
        /// <summary>
        /// Parameters from the last StartSDK call; until this is set, the isDarkMode setter only
        /// stores the flag and schedules no UI rebuild.
        /// </summary>
        internal Dictionary<string, string>? m_sdkParams = null;

        internal JArray? changesPurposeConsents;
        internal JArray? changesVendorConsents;
        internal List<string> purposesList;
        internal List<string> sdkList;
        internal List<string> vendorList;
        internal List<string> vendorLIList;
        internal JObject? m_vendorConsentUserSelections;
        internal JObject? m_vendorLIUserSelections;
        internal JObject? m_vendorConsentUserSelectionsForGoogle;
        /// <summary>
        /// Pending changes for processSendQueue, which the StartSDK timer invokes;
        /// initializeVariables replaces all five tables with new empty ones, so anything queued
        /// before that call is no longer reachable through these fields.
        /// </summary>
        internal Hashtable saveQueue = new Hashtable();
        internal Hashtable saveQueueLegitimateInterest = new Hashtable();
        internal Hashtable saveQueueVendorConsent = new Hashtable();
        internal Hashtable saveQueueVendorLegitimateInterest = new Hashtable();
        internal Hashtable saveQueueGoogleVendorConsent = new Hashtable();
        /// <summary>
        /// Created in StartSDK with a 3 second first delay and a 5 second period; each tick calls
        /// processSendQueue.
        /// </summary>
        private Timer? m_sendQueueTimer;
        /// <summary>
        /// Loaded by loadCache from the SolviTro_HasUploadedConsents preference, and false when
        /// that key is absent.
        /// </summary>
        private bool hasSavedConsentsReceipt = false;
        /// <summary>
        /// Lazy caches of server data sections; DomainData and CommonData fill only while their
        /// cache is null, so StartSDK sets both to null before reloading, whereas MobileData
        /// re-reads on every get.
        /// </summary>
        private JObject? m_domainData;
        private JObject? m_mobileData;
        private JObject? m_commonData;
        /// <summary>
        /// Filled once by domainData_Groups from the Groups array of DomainData; StartSDK does not
        /// reset it, so it keeps the first array it cached.
        /// </summary>
        private JArray? m_groups;
        private bool m_isDarkMode = false;
        /// <summary>
        /// Snapshot of shouldShowBanner taken in the CMP branch of StartSDK, right after banner UI
        /// data is built.
        /// </summary>
        public bool showBanner = false;
        private bool ShouldPAllowLI = false;

        /// <summary>
        /// Read by loadCache from the SolviTro_lastConsentDate preference; null or empty means no
        /// consent has been recorded, which shouldShowBanner and RegionsChanged each handle as a
        /// separate case.
        /// </summary>
        internal string? m_lastConsentDate = null;
        private int transmissionErrorCount = 0;

        /// <summary>
        /// Dependencies; the private constructor binds the shared proxy instances and a new
        /// WebService, while the internal constructor takes them as arguments.
        /// </summary>
        internal IPreferences Preferences = null;
        private IConnectivity Connectivity = null;
        private TCFv2Encoder TCFv2Encoder = null;
        internal IWebService WebService = null;
        /// <summary>
        /// Backing field for sharedHttpClient; StartSDK overwrites it when the caller supplies a
        /// client, otherwise the getter creates one on first use.
        /// </summary>
        private HttpClient _sharedHttpClient;
        
        private string URL_DOMAIN_DATA = "https://mobile-data.example/bannersdk/v2/applicationdata";
        /// <summary>
        /// Starts at 0.0.0, is restored from SolviTro_LastApiVersion in initializeVariables, and is
        /// replaced and persisted from the API version parameter in StartSDK.
        /// </summary>
        private string m_SDK_VERSION = "0.0.0";
        /// <summary>
        /// Written by shouldShowBanner: -1 for each rule that hides the banner, 101 no consent yet,
        /// 102 cached consent predates the reconsent date, 103 reconsent frequency expired, 109
        /// region changed; the no-data and final fallthrough paths leave it unchanged.
        /// </summary>
        public int bannerDisplayReasonCode = 0;
        public event EventHandler<SolviTroEventArgs>? SolviTroEventsSubscription;
        /// <summary>
        /// Chooses between the two StartSDK branches, gates the consent migration in
        /// initializeVariables, and selects how the isDarkMode setter refreshes banner data.
        /// </summary>
        private bool isCmpApiEnabled = false;
        /// <summary>
        /// Set to true by RegionsChanged when the stored region contains IAB and the current one
        /// contains CCPA or GDPR; RegionsChanged returns its negation.
        /// </summary>
        private bool movedFromIABToNonIABRegion = false;
        /// <summary>
        /// Default construction binds the shared proxy instances and a new WebService, then runs
        /// initializeVariables, which reads Preferences and so must follow these assignments.
        /// </summary>
        private CMPSDK()
        {
            Preferences = PreferencesProxy.sharedInstance;
            Connectivity = ConnectivityProxy.sharedInstance;
            TCFv2Encoder = TCFv2Encoder.sharedInstance;
            WebService = new Services.WebService();
            initializeVariables();
        }
        /// <summary>
        /// Takes its dependencies as arguments and assigns them before initializeVariables, which
        /// reads the stored version through Preferences.
        /// </summary>
        internal CMPSDK(IPreferences preferences, IConnectivity connectivity, TCFv2Encoder tCFv2Encoder, IWebService webService)
        {
            Preferences = preferences;
            Connectivity = connectivity;
            TCFv2Encoder = tCFv2Encoder;
            WebService = webService;
            initializeVariables();
        }
        /// <summary>
        /// Resets session state and resolves storage paths for the active profile. It sets the
        /// active profile directory on PreferencesProxy.sharedInstance, reads the stored version
        /// through Preferences, and passes the same directory to migrateSavedConsentReceipt. Being
        /// public, it can be called again later, which replaces the queues and logs with empty
        /// ones.
        /// </summary>
        public void initializeVariables()
        {
            // Goes through the setter; on a fresh instance m_sdkParams is null so no rebuild is
            // scheduled, but a later call after StartSDK with server data loaded queues one.
            isDarkMode = false;
            sessionLogs = new List<string>();
            saveQueue = new Hashtable();
            saveQueueLegitimateInterest = new Hashtable();
            saveQueueVendorConsent = new Hashtable();
            saveQueueVendorLegitimateInterest = new Hashtable();
            saveQueueGoogleVendorConsent = new Hashtable();
            m_ACTIVE_PROFILE_DIR = Services.DirectoryService.GetActiveUserDirectoryPath();
            PreferencesProxy.sharedInstance.activeProfileDirectory = m_ACTIVE_PROFILE_DIR;
            m_ALL_PROFILES_DIR = Services.DirectoryService.GetProfileDirectoryPath();
            m_SolviTro_ImagesDirectory = Services.DirectoryService.GetDataDirectoryPath();
            m_OTDataFilePath = Services.DirectoryService.GetOTTDataJsonPath();
            m_SolviTroVendorListFilePath = Services.DirectoryService.GetVendorListJsonPath();
            m_SolviTroGoogleVendorListFilePath = Services.DirectoryService.GetGoogleVendorListJsonPath();
            m_SolviTro_vendorConsentUserSelectionsFilePath = Services.DirectoryService.GetVendorConsentUserSelectionJsonPath();
            m_SolviTro_vendorLIUserSelectionsFilePath = Services.DirectoryService.GetVendorLIUserSelectionJsonPath();
            m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath = Services.DirectoryService.GetGoogleVendorConsentUserSelectionJsonPath();
            m_SDK_VERSION = Preferences.Get("SolviTro_LastApiVersion", "0.0.0");
            migrateSavedConsentReceipt(m_ACTIVE_PROFILE_DIR);

            // Inside the constructors this still holds its field initializer value false, so the
            // migration runs only when initializeVariables is called again after the flag has
            // become true.
            if (isCmpApiEnabled)
                SolviTro.Services.ConsentToCMPMigrationService.MigrateExistingConsent(Preferences);
        }
        /// <summary>
        /// Replaced with a new list in initializeVariables and cleared at the start of each
        /// StartSDK.
        /// </summary>
        public List<string> sessionLogs { get; set; }
        /// <summary>
        /// performanceMetric4Start is stamped when StartSDK begins and passed to
        /// TELDANIX_performance_logger once setup completes.
        /// </summary>
        private DateTime performanceMetric1Start { get; set; }
        private DateTime performanceMetric2Start { get; set; }
        private DateTime performanceMetric3Start { get; set; }
        private DateTime performanceMetric4Start { get; set; }

        /// <summary>
        /// Returns the client passed to StartSDK if one was given, otherwise one created on first
        /// access and reused on later reads.
        /// </summary>
        private HttpClient sharedHttpClient
        {
            get { 
                if(_sharedHttpClient == null)
                {
                    _sharedHttpClient = new HttpClient();
                }
                return _sharedHttpClient;
            }
        }
        /// <summary>
        /// The getter reads the active identifier through getConsentLoggingIdentifier(true); the
        /// setter normalizes the value and may switch profiles.
        /// </summary>
        public string? dataSubjectID
        {
            get
            {
                // returns the active consent logging identifier.
                return getConsentLoggingIdentifier(true);
            }
            set
            {
                // Whitespace-only input is treated as null, e.g. "  " becomes null and takes the
                // anonymous-profile path.
                if (value != null && value.Trim().Length == 0) { value = null; }
                if (value == null)
                {
                    // switch to anonymous or create anonymous profile if it doesn't yet exist
                    var allProfiles = userProfiles();
                    bool foundAnonymous = false;
                    bool setAsActiveProfile = false;
                    // Stops at the first profile flagged SolviTro_UID_isAnonymous; if that profile
                    // lacks SolviTro_ConsentLoggingIdentifier, foundAnonymous stays false and the
                    // creation path below is taken.
                    foreach (Dictionary<string, Object?> p in allProfiles)
                    {
                        if (p.ContainsKey("SolviTro_UID_isAnonymous")
                                && (bool)p["SolviTro_UID_isAnonymous"])
                        {
                            // anonymous profile was found
                            if (p.ContainsKey("SolviTro_ConsentLoggingIdentifier"))
                            {
                                // value now holds the anonymous identifier, so the switch below
                                // targets that profile.
                                value = p["SolviTro_ConsentLoggingIdentifier"].ToString();
                                foundAnonymous = true;
                            }

                            if (p.ContainsKey("isActiveProfile"))
                            {
                                setAsActiveProfile = (bool)p["isActiveProfile"];
                            }

                            break;
                        }
                    }

                    // The anonymous profile is already active, so there is nothing to switch and
                    // the setter returns before the general comparison.
                    if (foundAnonymous && setAsActiveProfile == true)
                    {
                        // we went from application identifier to null.
                        // there was an existing profile for the same customer application identifier,
                        // which we are now setting as the active profile by setting value to the
                        // consent logging identifier that was in the profile stack up above
                        TELDANIX_logger("dataSubjectID -> is null; using anonymous profile dsid (" + value + ") instead.");
                        return;
                    }
                    else if (foundAnonymous && setAsActiveProfile == false)
                    {
                        // we went from application identifier to null, and an anonymous profile exists
                        // but it was not the active profile.

                        // so set the value to the anonymous profile's consent logging identifier
                        // to switch to the anonymous profile.
                        string currentIdentifier = getConsentLoggingIdentifier(false);
                        TELDANIX_logger("dataSubjectID -> changed from: " + currentIdentifier + " to: " + value);
                        // Switches directly and returns, skipping the general comparison, since
                        // the target profile is already known.
                        switchProfile(currentIdentifier, value);
                        return;
                    }
                    else if (foundAnonymous == false)
                    {
                        // anonymous profile was not found
                        // allow value to be null so that profile creation and active profile switching
                        // can automatically create a new anonymous profile
                        // and switch profile to that new empty anonymous profile.
                        TELDANIX_logger("dataSubjectID -> creating anonymous profile.");
                    }
                }

                // compare if we are actually changing the dsid to something different and request switch
                var currentDSID = getConsentLoggingIdentifier(false);
                // Only a real change calls switchProfile, so reassigning the current identifier
                // does nothing. With value still null (no anonymous profile found), a non-null
                // current identifier leads to switchProfile(current, null), and a null current
                // identifier leads to no call.
                if (currentDSID != value)
                {
                    TELDANIX_logger("dataSubjectID -> changed from: " + currentDSID + " to: " + value);
                    switchProfile(currentDSID, value);
                }
            }
        }
        /// <summary>
        /// Reads the groups key of the preference center data, so m_PreferenceCenterUIData must
        /// already have been built, for example by the isDarkMode setter.
        /// </summary>
        public JArray groupsDataForUIBinding => m_PreferenceCenterUIData["groups"].ToObject<JArray>();
        public JObject dataForBanner => m_BannerUIData;
        public JObject dataForPreferenceCenter => m_PreferenceCenterUIData;
        /// <summary>
        /// Builds vendor list UI data on first access, then returns the cached object until
        /// something rebuilds it, such as the isDarkMode setter.
        /// </summary>
        public JObject dataForVendorList
        {
            get
            {
                if (m_vendorListUIData == null) buildDataForVendorlistUI();
                return m_vendorListUIData;
            }
        }

        /// <summary>
        /// Determines whether or not to show consent UI to the user based on values found in the device and the state of the user
        /// </summary>
        public bool shouldShowBanner
        {
            get
            {
                // Without server data no rule can be evaluated, so the banner stays hidden and
                // bannerDisplayReasonCode keeps its previous value.
                if (DomainData == null) {
                    TELDANIX_logger("shouldShowBanner -> false - sdk not loaded.");
                    return false;
                }

                // 1.
                // if showAlertNotice === false, do not show the banner
                bool showAlertNotice = DomainData["ShowAlertNotice"].ToObject<bool>();
                if (showAlertNotice == false)
                {
                    TELDANIX_logger("shouldShowBanner -> false because culture.DomainData.ShowAlertNotice is false");
                    bannerDisplayReasonCode = -1;
                    return false;
                }
                // 2.
                /// MARK: REGION HANDLING
                bool didRegionsChange = RegionsChanged();
                // A data subject with no recorded consent sees the banner (code 101) whatever the
                // region result.
                if (m_lastConsentDate == null || m_lastConsentDate == string.Empty)
                {
                    TELDANIX_logger("shouldShowBanner -> true because DS has yet to consent");
                    bannerDisplayReasonCode = 101;
                    return true;
                }
                // 3.
                if (isCachedConsentPriorToReconsent())
                {
                    TELDANIX_logger("shouldShowBanner -> true because lastReconsentDates changed");
                    bannerDisplayReasonCode = 102;
                    return true;
                }
                if (didReconsentFrequencyDaysExpire())
                {
                    TELDANIX_logger("shouldShowBanner -> true because didReconsentFrequencyDaysExpire === true");
                    bannerDisplayReasonCode = 103;
                    return true;
                }

                // if allPurposesUpdatedAfterSync, return false
                if (allPurposesUpdatedAfterSync())
                {
                    TELDANIX_logger("shouldShowBanner -> false because allPurposesUpdatedAfterSync === true ");
                    bannerDisplayReasonCode = -1;
                    return false;
                }


                // 4.
                // if the regions changed, show the banner
                if (didRegionsChange)
                {
                    TELDANIX_logger("shouldShowBanner -> true because regions were changed and no consent has been given");
                    bannerDisplayReasonCode = 109;
                    return true;
                }
                // 5.
                if (m_lastConsentDate != null && m_lastConsentDate != string.Empty)
                {
                    TELDANIX_logger("shouldShowBanner -> false because user already taken action locally: SolviTro_lastConsentDate = " + m_lastConsentDate.ToString());
                    bannerDisplayReasonCode = -1;
                    return false;
                }
                TELDANIX_logger("shouldShowBanner -> true - no other rules match.");
                return true;
            }
        }
        /// <summary>
        /// Tests m_serverData rather than DomainData for null, then reads IsIabEnabled; false when
        /// nothing is loaded.
        /// </summary>
        public bool isIabEnabled
        {
            get
            {
                var value = false;
                if (m_serverData != null)
                {
                    value = DomainData["IsIabEnabled"].ToObject<bool>();
                }
                return value;
            }
        }
        /// <summary>
        /// Defaults to the custom group id prefix built from the IAB prefix and TCF version V2, and
        /// is replaced by DomainData's IABType value when that key is present.
        /// </summary>
        public string iabType
        {
            get
            {
                var value = StringExtensions.getCustomGroupIdPrefix(TELDANIXEnums.IABTCFPrefix.IAB.ToString(), TELDANIXEnums.IABTCFVersion.V2);
                if (m_serverData != null && DomainData.ContainsKey(TELDANIXEnums.IABTCFJson.IABType.getValue()))
                {
                    value = DomainData[TELDANIXEnums.IABTCFJson.IABType.getValue()].ToObject<string>();
                }
                return value;
            }
        }

        /// <summary>
        /// Read from preferences on each access rather than from server data.
        /// </summary>
        public bool isGPPEnabled
        {
            get
            {
                return Preferences.Get(OTCoreConstants.IS_GPP_ENABLED, false);
            }
        }

        /// <summary>
        /// Caches culture.DomainData on the first access after m_serverData is set; later server
        /// data is picked up only after m_domainData is reset to null, as StartSDK does.
        /// </summary>
        public JObject DomainData
        {
            get
            {
                if (m_domainData == null && m_serverData != null)
                {
                    var culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    m_domainData = culture.GetValue("DomainData").ToObject<JObject>();
                }
                return m_domainData;
            }
        }

        /// <summary>
        /// Re-reads culture.MobileData on every access while server data exists; when the key is
        /// absent it returns the value cached earlier, which may come from previous server data.
        /// </summary>
        public JObject MobileData
        {
            get
            {
                if(m_serverData != null)
                {
                    var culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    // Checks the property names first, so a culture without MobileData leaves
                    // m_mobileData as it was instead of reading a missing key.
                    if(culture != null && culture.Properties().Select(p => p.Name).ToList().Contains("MobileData"))
                    {
                        m_mobileData = culture.GetValue("MobileData").ToObject<JObject>();
                    }
                }
                return m_mobileData;
            }
        }

        /// <summary>
        /// Same lazy pattern as DomainData; StartSDK resets m_commonData so a new start re-reads
        /// it.
        /// </summary>
        public JObject CommonData
        {
            get
            {
                if (m_commonData == null && m_serverData != null)
                {
                    var culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    m_commonData = culture.GetValue("CommonData").ToObject<JObject>();
                }
                return m_commonData;
            }
        }
        /// <summary>
        /// Reads DomainData on first access, so DomainData must be non-null then; the array is kept
        /// afterwards.
        /// </summary>
        public JArray domainData_Groups
        {
            get
            {
                if (m_groups == null)
                {
                    m_groups = DomainData.GetValue("Groups").ToObject<JArray>();
                }
                return m_groups;
            }
        }
        /// <summary>
        /// Plain storage, set from the countryCodeOverride and regionCodeOverride StartSDK
        /// parameters; a start without those keys keeps any earlier values.
        /// </summary>
        public string? countryCodeOverride
        {
            get { return m_otCountryCode; }
            set { m_otCountryCode = value; }
        }
        public string? regionCodeOverride
        {
            get { return m_otRegionCode; }
            set { m_otRegionCode = value; }
        }
        /// <summary>
        /// Storing the flag always happens; the UI rebuild runs only once StartSDK has stored
        /// parameters and server data exists.
        /// </summary>
        public bool isDarkMode
        {
            get { return m_isDarkMode; }
            set
            {
                m_isDarkMode = value;
                if(m_sdkParams != null)
                {
                    if (m_serverData != null)
                    {
                        // Task.Delay(0).ContinueWith moves the rebuild off the setter's thread, so
                        // the setter returns at once and subscribers learn of progress through the
                        // events raised inside.
                        Task.Delay(0).ContinueWith(async t =>
                        {
                            // build vendorlistUI
                            buildDataForVendorlistUI();
                            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
                            // groups builds the "groups" key data in PCUI, but should not be
                            // executed until after buildDataForVendorlistUI() has executed.
                            updateGroupsArray();
                            var args = new SolviTroEventArgs();
                            args.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
                            SolviTroEventsSubscription?.Invoke(this, args);
                            // banner and pc are ready after update groups array.
                            if (!isCmpApiEnabled)
                            {
                                var bannerData = await this.buildDataForBanner(m_serverData);
                                m_BannerUIData = bannerData;
                            }
                            else
                                m_BannerUIData = BannerUIDataBuilder.ModifyBannerDataWhenModeChanges(m_BannerUIData, cmpServerData?.BannerData?.BannerUiData, value);
                            // Preference center data is rebuilt in both paths after the groups
                            // update, and cmp_bannerDataAvail is raised only once banner and
                            // preference center data are both assigned.
                            var prefCenterData = await this.buildDataForPreferenceCenter(m_serverData);
                            m_PreferenceCenterUIData = prefCenterData;
                            args = new SolviTroEventArgs();
                            args.eventName = SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail;
                            SolviTroEventsSubscription?.Invoke(this, args);
                            await Task.CompletedTask;
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Re-reads domain.ruleDetails whenever server data exists; RegionsChanged reads its type
        /// field, so this must be non-null before shouldShowBanner passes its first rule.
        /// </summary>
        public JObject RegionIdentifier
        {
            get
            {
                if(m_serverData != null)
                {
                    var domain = m_serverData.GetValue("domain").ToObject<JObject>();
                    m_regionIdentifier = domain.GetValue("ruleDetails").ToObject<JObject>();
                }
                return m_regionIdentifier;
            }
        }

        /// <summary>
        /// Failures are reported in the returned payload instead of thrown: hasException and
        /// exception are set and the remaining steps are skipped.
        /// </summary>
        public async Task<initTELDANIXDataCallbackPayload> StartSDK(Dictionary<string, string> sdkParams, HttpClient? httpClient = null)
        {
            // CMP branch: the same validation and setup as the legacy path, with constant key
            // names, plus the banner data fetch; it always returns from inside, so the legacy path
            // below runs only when this flag is false.
            if(isCmpApiEnabled)
            {
                if (httpClient != null)
                {
                    this._sharedHttpClient = httpClient;
                }
                sessionLogs.Clear();
                performanceMetric4Start = DateTime.Now;
                this.m_sdkParams = sdkParams;
                string[] cmpMandatoryKeys = { SolviTro.Constants.SdkParameterConstants.CDN_LOCATION, SolviTro.Constants.SdkParameterConstants.DOMAIN_ID, SolviTro.Constants.SdkParameterConstants.LANGUAGE_CODE, SolviTro.Constants.SdkParameterConstants.API_VERSION };
                foreach (string keyName in cmpMandatoryKeys)
                {
                    if (!sdkParams.ContainsKey(keyName))
                    {
                        var answer = new initTELDANIXDataCallbackPayload();
                        answer.hasException = true;
                        answer.exception = new Exception("missing sdk key with name: " + keyName);
                        return answer;
                    }
                    // Rejects blank values and values still containing the placeholder text "ADD
                    // YOUR", so an unedited template value fails the start.
                    if (sdkParams[keyName].Trim().Length == 0 || sdkParams[keyName].Contains("ADD YOUR"))
                    {
                        var answer = new initTELDANIXDataCallbackPayload();
                        answer.hasException = true;
                        answer.exception = new Exception("no value found for sdk key with name: " + keyName);
                        return answer;
                    }
                }

                // Setting the identifier runs the profile selection logic before loadCache and the
                // data load below.
                if (sdkParams.ContainsKey("identifier"))
                {
                    this.dataSubjectID = sdkParams["identifier"];
                }
                else
                {
                    // returns null if not previously stored
                    this.dataSubjectID = null;
                }

                if (sdkParams.ContainsKey("countryCodeOverride"))
                {
                    this.countryCodeOverride = sdkParams["countryCodeOverride"];
                }
                if (sdkParams.ContainsKey("regionCodeOverride"))
                {
                    this.regionCodeOverride = sdkParams["regionCodeOverride"];
                }

                this.m_SDK_VERSION = sdkParams[SolviTro.Constants.SdkParameterConstants.API_VERSION];
                Preferences.Set("SolviTro_LastApiVersion", this.m_SDK_VERSION);

                // Clears the lazy caches so DomainData and CommonData re-read from the server data
                // loaded next.
                this.m_domainData = null;
                this.m_commonData = null;
                this.m_maxVendorIDFromVendorList = 0;

                // Fills m_lastConsentDate and the vendor selection objects before the reconsent
                // and banner rules use them.
                this.loadCache();

                var cmpResult = await initTELDANIXDataAsync(sdkParams[SolviTro.Constants.SdkParameterConstants.CDN_LOCATION], sdkParams[SolviTro.Constants.SdkParameterConstants.DOMAIN_ID], sdkParams[SolviTro.Constants.SdkParameterConstants.LANGUAGE_CODE]);
                if (cmpResult.hasException)
                {
                    return cmpResult;
                }
                // MARK: Fetching CMP Sdk Data after We have minimal data
                var response = await GetOtCmpSdkData();
                // Any error text from the CMP fetch fails the start, reusing cmpResult with
                // hasException set.
                if (!string.IsNullOrEmpty(response.Error))
                {
                    cmpResult.hasException = true;
                    cmpResult.exception = new Exception(response.Error);
                    return cmpResult;
                }
                cmpServerData = JsonResponseParser.GetServerDataFromAPIResponse(response);
                if (cmpServerData == null)
                {
                    cmpResult.hasException = true;
                    cmpResult.exception = new Exception("Unable to parse data.");
                    return cmpResult;
                }

                BannerAPIUIDataModel? bannerUiData = cmpServerData.BannerData?.BannerUiData;
                this.m_BannerUIData = await BannerUIDataBuilder.BuildDataForBannerUI(bannerUiData, isDarkMode, WebService);

                //2.18.0 We need to know right away if conditions are met to show the banner or not, so we should calculate the showBanner variable here
                showBanner = shouldShowBanner;
                // The reconsent conditions are checked again here to act on them; shouldShowBanner
                // above only used them to choose the display result.
                var cmpLastReconsentDateRuleDidTrigger = false;
                var cmpIsConsentPriorToReconsent = isCachedConsentPriorToReconsent();

                if (cmpIsConsentPriorToReconsent || didReconsentFrequencyDaysExpire())
                {
                    cmpLastReconsentDateRuleDidTrigger = true;
                    // wipe out saved consents: 1.9.0 refactor
                    // don't want to wipe out dataSubjectID here; since we use it to identify the .json file to wipe out.
                    var cachedDataSubjectID = this.dataSubjectID;
                    removeSavedConsentValuesFromDisk(false);
                    this.dataSubjectID = cachedDataSubjectID;
                    // Only the last-reconsent-date rule records the new date; a frequency expiry
                    // leaves the stored date unchanged.
                    if (cmpIsConsentPriorToReconsent) Preferences.Set("SolviTro_LastReconsentDate", this.DomainData["LastReconsentDate"].ToString());
                    this.setFactoryDefaults();
                }

                System.TimeSpan cmpStartTimeSpan = System.TimeSpan.FromSeconds(3);
                System.TimeSpan cmpPeriodTimeSpan = System.TimeSpan.FromSeconds(5);
                // Drains the send queues on a timer thread, first after 3 seconds and then every 5
                // seconds.
                m_sendQueueTimer = new System.Threading.Timer((e) =>
                {
                    processSendQueue();
                }, null, cmpStartTimeSpan, cmpPeriodTimeSpan);


                // calls to SDK execute normally from here.
                // allow for external browswer storage
                writeCCPAStringToDisk();
                TELDANIX_performance_logger((int)TELDANIXEnums.PerformanceMetric.dataParsingCompleteSetup, performanceMetric4Start, System.DateTime.Now);
                var cmpArgs = new SolviTroEventArgs();
                cmpArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail;
                SolviTroEventsSubscription?.Invoke(this, cmpArgs);
                this.m_isInitBecauseProfileSwitch = false;
                // everything is done, (will execute async after return)
                // we can check to see if we should start checking expired
                // user data expiry
                // lastUserProfileExpiryCheckDate and LAST_USER_PROFILE_EXPIRY_JOB_RUN_IN_DAYS
                ProcessMultiProfileConsentRules();
                printBannerDisplayReason();
                if (cmpLastReconsentDateRuleDidTrigger == true)
                {
                    // returns early if setAllConsent.Count == 0
                    updateSavedConsentValues();
                }

                // Consent lists are built and status is broadcast last, after any reconsent reset
                // and saved value update.
                initializeConsentsLists();
                brodcastAllSDKStatus();
                return cmpResult;
            }

            if (httpClient != null)
            {
                this._sharedHttpClient = httpClient;
            }
            sessionLogs.Clear();
            performanceMetric4Start = DateTime.Now;
            this.m_sdkParams = sdkParams;
            // Legacy key names; unlike the CMP branch, this path also accepts a domaindata_url
            // override.
            string[] mandatoryKeys = { "storageLocation", "domainIdentifier", "languageCode", "apiVersion" };
            foreach (string keyName in mandatoryKeys)
            {
                if (!sdkParams.ContainsKey(keyName))
                {
                    var answer = new initTELDANIXDataCallbackPayload();
                    answer.hasException = true;
                    answer.exception = new Exception("missing sdk key with name: " + keyName);
                    return answer;
                }
                if (sdkParams[keyName].Trim().Length == 0 || sdkParams[keyName].Contains("ADD YOUR"))
                {
                    var answer = new initTELDANIXDataCallbackPayload();
                    answer.hasException = true;
                    answer.exception = new Exception("no value found for sdk key with name: " + keyName);
                    return answer;
                }
            }

            if (sdkParams.ContainsKey("identifier"))
            {
                this.dataSubjectID = sdkParams["identifier"];
            }
            else
            {
                // returns null if not previously stored
                this.dataSubjectID = null;
            }

            if (sdkParams.ContainsKey("countryCodeOverride"))
            {
                this.countryCodeOverride = sdkParams["countryCodeOverride"];
            }
            if (sdkParams.ContainsKey("regionCodeOverride"))
            {
                this.regionCodeOverride = sdkParams["regionCodeOverride"];
            }

            // Lets callers replace URL_DOMAIN_DATA; only this legacy path reads the key.
            if (sdkParams.ContainsKey("domaindata_url"))
            {
                this.URL_DOMAIN_DATA = sdkParams["domaindata_url"];
            }

            this.m_SDK_VERSION = sdkParams["apiVersion"];
            Preferences.Set("SolviTro_LastApiVersion", this.m_SDK_VERSION);

            this.m_domainData = null;
            this.m_commonData = null;
            this.m_maxVendorIDFromVendorList = 0;

            this.loadCache();

            var myTask = initTELDANIXDataAsync(sdkParams["storageLocation"], sdkParams["domainIdentifier"], sdkParams["languageCode"]);
            var result = await myTask;
            if (result.hasException)
            {
                return result;
            }

            // calls to SDK execute normally from here.


            // MARK: FACTORY RESET WHEN RECONSENT EXPIRES HERE -- SAVE TO RE-IMPORT DSID and LogsIdentifier

            bool LastReconsentDateRuleDidTrigger = false;
            // Same reconsent check as the CMP branch: wipe consents, keep the identifier, record
            // the new reconsent date when that rule fired, then restore factory defaults.
            bool isConsentPriorToReconsent = isCachedConsentPriorToReconsent();
            if (isConsentPriorToReconsent || didReconsentFrequencyDaysExpire())
            {
                LastReconsentDateRuleDidTrigger = true;
                // wipe out saved consents: 1.9.0 refactor
                // don't want to wipe out dataSubjectID here; since we use it to identify the .json file to wipe out.
                var cachedDataSubjectID = this.dataSubjectID;
                removeSavedConsentValuesFromDisk(false);
                this.dataSubjectID = cachedDataSubjectID;
                if (isConsentPriorToReconsent) Preferences.Set("SolviTro_LastReconsentDate", this.DomainData["LastReconsentDate"].ToString());
                this.setFactoryDefaults();
            }

            System.TimeSpan startTimeSpan = System.TimeSpan.FromSeconds(3);
            System.TimeSpan periodTimeSpan = System.TimeSpan.FromSeconds(5);
            m_sendQueueTimer = new System.Threading.Timer((e) =>
            {
                processSendQueue();
            }, null, startTimeSpan, periodTimeSpan);


            // allow for external browswer storage
            writeCCPAStringToDisk();
            TELDANIX_performance_logger((int)TELDANIXEnums.PerformanceMetric.dataParsingCompleteSetup, performanceMetric4Start, System.DateTime.Now);
            var args = new SolviTroEventArgs();
            args.eventName = SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail;
            SolviTroEventsSubscription?.Invoke(this, args);
            this.m_isInitBecauseProfileSwitch = false;
            // everything is done, (will execute async after return)
            // we can check to see if we should start checking expired
            // user data expiry
            // lastUserProfileExpiryCheckDate and LAST_USER_PROFILE_EXPIRY_JOB_RUN_IN_DAYS
            ProcessMultiProfileConsentRules();
            printBannerDisplayReason();
            if (LastReconsentDateRuleDidTrigger == true)
            {
                // returns early if setAllConsent.Count == 0
                updateSavedConsentValues();
            }

            initializeConsentsLists();
            brodcastAllSDKStatus();
            return result;
        }

        // MARK: Overloaded version of StartSDK to allow async callers to not use callbacks like new swift function.

        public async void initTELDANIXData(Dictionary<string, string> sdkParams, Action<initTELDANIXDataCallbackPayload> callback, HttpClient? httpClient = null)
        {
            callback(await StartSDK(sdkParams, httpClient));
        }

        /// <summary>
        /// Reads consent bookkeeping from preferences and the three selection files; a missing file
        /// leaves an empty JObject. The SolviTro_savedConsentKeys list gains the two vendor
        /// selection names when absent and is written back only if it changed, e.g. a first run
        /// stores both names.
        /// </summary>
        private void loadCache()
        {
            JArray? knownPreferences = null;
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                knownPreferences = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }
            else
            {
                knownPreferences = new JArray();
            }
            bool knownPreferencesChanged = false;


            // MARK: MULTI-PROFILE - determines if hasConsentReceipt is per profile
            if (Preferences.ContainsKey("SolviTro_HasUploadedConsents"))
            {
                hasSavedConsentsReceipt = Preferences.Get("SolviTro_HasUploadedConsents", false);
            }
            else
            {
                hasSavedConsentsReceipt = false;
            }

            m_vendorConsentUserSelections = new JObject();
            // A file that exists but does not hold a JSON object makes JObject.Parse throw.
            if (System.IO.File.Exists(m_SolviTro_vendorConsentUserSelectionsFilePath) == true)
                m_vendorConsentUserSelections = JObject.Parse(System.IO.File.ReadAllText(m_SolviTro_vendorConsentUserSelectionsFilePath));

            m_vendorLIUserSelections = new JObject();
            if (System.IO.File.Exists(m_SolviTro_vendorLIUserSelectionsFilePath))
                m_vendorLIUserSelections = JObject.Parse(System.IO.File.ReadAllText(m_SolviTro_vendorLIUserSelectionsFilePath));

            m_vendorConsentUserSelectionsForGoogle = new JObject();
            if (System.IO.File.Exists(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath))
                m_vendorConsentUserSelectionsForGoogle = JObject.Parse(System.IO.File.ReadAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath));

            if (knownPreferences.Any(t => (string)t == "SolviTro_vendorConsentUserSelections") == false)
            {
                knownPreferences.Add("SolviTro_vendorConsentUserSelections");
                knownPreferencesChanged = true;
            }
            if (knownPreferences.Any(t => (string)t == "SolviTro_vendorLIUserSelections") == false)
            {
                knownPreferences.Add("SolviTro_vendorLIUserSelections");
                knownPreferencesChanged = true;
            }

            if (knownPreferencesChanged)
            {
                Preferences.Set("SolviTro_savedConsentKeys", knownPreferences.ToString(Formatting.None, Array.Empty<JsonConverter>()));
            }
            this.m_lastConsentDate = Preferences.Get("SolviTro_lastConsentDate", (string?)null);
        }

        /// <summary>
        /// Unusual logic to compare regions.
        /// movedFromIABToNonIABRegion - returns true if user moved from a IAB region to any non-IAB
        /// regions this means that, the re-consent should be triggered.
        /// CCPAIABCCPACA & CCPAIABCCPAEU are common regions and we can move between them to any other
        /// non-iab regions with only triggering re-consent for user. same applies for GDPRIABGDPREU
        /// and GDPRIABGDPREEA
        /// </summary>
        /// <returns></returns>
        internal bool RegionsChanged()
        {
            // Worked cases: stored GDPR and current CCPA are both substrings of the common list,
            // so the result is false. Stored CCPAIABCCPACA and current GDPR sets
            // movedFromIABToNonIABRegion and returns false. Stored GDPR and current LGPD with no
            // consent date returns true unless movedFromIABToNonIABRegion was already set.
            string commonRegionIdentifiers = "GDPR,CCPA";
            string genericRegionIdentifiers = "LGPD,CPRA,COLORADO,CTDPA,CDPA,USNATIONAL,UCPA,IABC";
            string curRegIdentifier = this.RegionIdentifier["type"].ToString();
            // Contains here tests whether the current type is a substring of the list, e.g. CDPA
            // matches; such regions with a recorded consent never count as changed.
            if ((curRegIdentifier.Contains("GENERIC") || genericRegionIdentifiers.Contains(curRegIdentifier)) && m_lastConsentDate != null && m_lastConsentDate != string.Empty)
                return false;
            // An empty stored region means no earlier comparison; it is seeded with the current
            // type so the checks below compare against a value.
            if (string.IsNullOrEmpty(m_SolviTroRegionIdentifier))
            {
                //fallback for the NPE
                m_SolviTroRegionIdentifier = curRegIdentifier;
            }
            if ((commonRegionIdentifiers.Contains(m_SolviTroRegionIdentifier)
                    && commonRegionIdentifiers.Contains(curRegIdentifier)) ||
                    (m_SolviTroRegionIdentifier.Contains("IAB") && curRegIdentifier.Contains("IAB")))
                return false;
            if (m_SolviTroRegionIdentifier.Contains("IAB") && (curRegIdentifier.Contains("CCPA") || curRegIdentifier.Contains("GDPR")))
                movedFromIABToNonIABRegion = true;
            // The stored region is updated on every path that reaches here, so the next call
            // compares against this region.
            m_SolviTroRegionIdentifier = curRegIdentifier;
            return !movedFromIABToNonIABRegion;
        }
        /// <summary>
        /// Raises the event with only a name set; nothing happens when there are no subscribers.
        /// </summary>
        public void raiseUIEventWithName(SolviTroEvent.EventNamesEnum eventName)
        {
            var args = new SolviTroEventArgs();
            args.eventName = eventName;
            SolviTroEventsSubscription?.Invoke(this, args);
        }

        /// <summary>
        /// cps-cs-199
        /// Allow customers to switch profiles in the presence of an identifier
        /// </summary>
        /// <param name="DSID">Requested dataSubjectId</param>
        public void switchUserProfile(string DSID)
        {
            this.dataSubjectID = DSID;
        }
    }
}
