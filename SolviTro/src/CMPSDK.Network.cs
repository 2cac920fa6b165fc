/*
 * Fetches the consent configuration JSON for a domain, derives stored settings and UI data from
 * it, downloads the IAB and Google vendor lists and posts consent records to a logging endpoint.
 * initTELDANIXDataAsync is the main path: it sets headers on the shared client, downloads the data
 * or reads the cached file into m_serverData, runs the processing steps and writes the cache. It
 * then awaits downloadVendorList and downloadGoogleVendorList before building vendor, banner and
 * preference-center data, and finally records the last launch. Each vendor list keeps its own file
 * cache, which is used when offline or when allowedToDownload returns false. The download and
 * upload methods catch their own errors and report them through hasException and exception on a
 * payload object instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolviTro.Constants;
using SolviTro.DataBuilders;
using SolviTro.Models;
// using SolviTro.Utility; (no such namespace; nothing here uses it)

namespace SolviTro
{
	public partial class CMPSDK
	{
        /// <summary>
        /// Parses a JSON document whose root must be an object; a root array or invalid text makes
        /// JObject.Parse throw, and the exception is rethrown to the caller, whose own catch block
        /// turns it into hasException on its payload.
        /// </summary>
        internal JObject hydrateVendorListFromJsonString(string JSON)
        {
            try
            {
                JObject answer = JObject.Parse(JSON.ToString());
                return answer;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns the saved consent profile into transaction records and queues them. Entries
        /// without a PurposeId property are skipped. The status is lower-cased before matching, so
        /// "Always Active" maps to NO_CHOICE, "active" and "inactive landingpage" map to CONFIRMED,
        /// and "inactive" maps to OPT_OUT; any other status stays UNKNOWN and is dropped. For
        /// example, {"PurposeId":"p1","consent_status":"Inactive"} becomes
        /// {"Id":"p1","TransactionType":"OPT_OUT"}. Nothing is queued when no entry qualifies.
        /// </summary>
        private void sendCurrentStateToSolviTro()
        {
            JArray consentArray = new JArray();
            JArray savedConsent = sharedInstance.getSavedConsentProfile();
            foreach (JObject item in savedConsent)
            {
                if(item.Properties().Select(p => p.Name).ToList<string>().Contains("PurposeId"))
                {
                    string CONSENT_STATUS_STR = item["consent_status"].ToString().ToLower();
                    string item_consent_status = "UNKNOWN";
                    if(CONSENT_STATUS_STR.Equals("active")){item_consent_status = "CONFIRMED";}
                    else if(CONSENT_STATUS_STR.ToLower().Equals("inactive")) {item_consent_status = "OPT_OUT";}
                    else if(CONSENT_STATUS_STR.ToLower().Equals("always active")) {item_consent_status = "NO_CHOICE";}
                    else if(CONSENT_STATUS_STR.ToLower().Equals("inactive landingpage")) {item_consent_status = "CONFIRMED";}

                    JObject itemObj = new JObject();

                    if(!item_consent_status.Equals("UNKNOWN"))
                    {
                        itemObj["Id"] = item["PurposeId"];
                        itemObj["TransactionType"] = item_consent_status;
                        consentArray.Add(itemObj);
                    }
                }
            }
            if(consentArray.Count > 0)
            {
                addItemToSendQueue(consentArray, false);
            }
        }

        /// <summary>
        /// Issues a GET to the resolved domain-data URL, using whatever default headers the caller
        /// has already set on the client. Because the method is virtual, a subclass can replace the
        /// fetch.
        /// </summary>
        internal virtual async Task<string> DownloadData(HttpClient httpClient)
        {
            return await httpClient.GetStringAsync(ApiUrls.Resolve(URL_DOMAIN_DATA));        
        }

        /// <summary>
        /// Performs initial network for Consent SDK
        /// </summary>
        /// <param name="storageLocation">storageLocation (sent as the Location header)</param>
        /// <param name="domainIdentifier">domainIdentifier (sent as the application header)</param>
        /// <param name="languageCode">languageCode (sent as the lang header)</param>
        private async Task<initTELDANIXDataCallbackPayload> initTELDANIXDataAsync(string storageLocation, string domainIdentifier, string languageCode)
        {
            string responseString = "";
            initTELDANIXDataCallbackPayload answer = null;
            try
            {
                // The header values below are read from these fields, so they must be stored
                // before the headers are built.
                m_storageLocation = storageLocation;
                m_domainIdentifier = domainIdentifier;
                m_languageCode = languageCode;

                answer = new initTELDANIXDataCallbackPayload();
                // When offline, the data already held in memory from an earlier run is reused and
                // only the UI data is rebuilt. The cache file is not read on this path, and the
                // vendor lists and launch counters are left untouched.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
				{
					if (m_serverData != null)
					{
                        // Banner data and the banner decision are produced only when the CMP API
                        // mode is off. Preference-center data is rebuilt in both modes.
                        if(!isCmpApiEnabled) m_BannerUIData = await buildDataForBanner(m_serverData);
                        m_PreferenceCenterUIData = await buildDataForPreferenceCenter(m_serverData);
                        answer.serverData = m_serverData;
                        if(!isCmpApiEnabled) answer.shouldShowBanner = shouldShowBanner;
						answer.hasException = false;
					}
					else
					{
						answer.hasException = true;
						answer.exception = new Exception("Internet not reachable, and no cache available.");
					}

					return answer;
				}

				// The client is shared, and HttpHeaders.Add appends values, so repeated calls
				// would pile up duplicate headers. Clearing first makes each request carry only
				// this call's headers.
				HttpClient httpClient = sharedHttpClient;

                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Add("lang", m_languageCode);
                httpClient.DefaultRequestHeaders.Add("Location", m_storageLocation);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("cache-control", "no-cache");
                httpClient.DefaultRequestHeaders.Add("Accept", "*/*");
                httpClient.DefaultRequestHeaders.Add("application", m_domainIdentifier);
                httpClient.DefaultRequestHeaders.Add("sdkVersion", sdkVersion());
                // Codes are sent only when exactly two characters long. For example, "US" is sent,
                // while "USA" or null is omitted. Region codes follow the same rule.
                if (m_otCountryCode != null && m_otCountryCode.Length == 2)
                {
                    httpClient.DefaultRequestHeaders.Add("OT-Country-Code", m_otCountryCode);
                }
                if (m_otRegionCode != null && m_otRegionCode.Length == 2)
                {
                    httpClient.DefaultRequestHeaders.Add("OT-Region-Code", m_otRegionCode);
                }

                if (m_sdkParams != null)
                {
                    // bool.Parse accepts only "true" or "false", ignoring case. Any other value
                    // throws FormatException, which the outer catch turns into hasException. The
                    // sync headers need both the flag and a non-blank auth value.
                    if (m_sdkParams.ContainsKey("syncProfile") && bool.Parse(m_sdkParams["syncProfile"]))
                    {
                        if (m_sdkParams.ContainsKey("syncProfileAuth") && m_sdkParams["syncProfileAuth"].Trim().Length > 0)
                        {
                            httpClient.DefaultRequestHeaders.Add("syncProfileAuth", m_sdkParams["syncProfileAuth"]);
                            httpClient.DefaultRequestHeaders.Add("fetchType", "APP_DATA_AND_SYNC_PROFILE");
                            httpClient.DefaultRequestHeaders.Add("identifier", dataSubjectID);
                            if (Preferences.ContainsKey("SolviTro_ProfileSyncETag"))
                                httpClient.DefaultRequestHeaders.Add("profileSyncETag", Preferences.Get("SolviTro_ProfileSyncETag", (string)null));
                        }
                    }
                }

                // "|" appears in the log when no last-launch date is sent. The header is added
                // only after at least one completed launch has raised the counter and a date has
                // been stored.
                string loggerDateVal = "|";
                if (Preferences.Get("SolviTro_launchCount", 0) > 0)
                {
                    string SolviTro_info_lastLaunch_date = Preferences.Get("SolviTro_info_lastLaunch_date", "");
                    if (SolviTro_info_lastLaunch_date.Length > 0)
                    {
                        loggerDateVal = SolviTro_info_lastLaunch_date;
                        httpClient.DefaultRequestHeaders.Add("x-solvitro-lastlaunch", SolviTro_info_lastLaunch_date);
                    }
                }
                TELDANIX_logger("get lastLaunch-> " + loggerDateVal);

                // Every header is logged except syncProfileAuth, whose value is left out of the
                // log.
                TELDANIX_logger("Headers -> " + string.Join(" | ", httpClient.DefaultRequestHeaders
                    .Where(h => h.Key != "syncProfileAuth")
                    .Select(h => h.Key + ": " + string.Join(",", h.Value))));

                performanceMetric1Start = DateTime.Now;

                // When downloading is not allowed, the previously written cache file is parsed
                // instead. If that file does not exist, File.ReadAllText throws and the run ends
                // in the catch block with hasException set. m_mobileData is cleared only on the
                // download path.
                if (allowedToDownload())
                {
                    responseString = await DownloadData(httpClient);
                    m_serverData = JObject.Parse(responseString.ToString());
                    m_mobileData = null;
                }
                else
                {
                    m_serverData = JObject.Parse(File.ReadAllText(m_OTDataFilePath));
                    TELDANIX_logger("startSDK() -> did not download latest data from server for this data subject because culture.MobileData.multiProfileConsent.downloadDataAfterSwitch = FALSE");
                }

                TELDANIX_performance_logger((int)TELDANIXEnums.PerformanceMetric.dataFetch, performanceMetric1Start, DateTime.Now);

                if (m_serverData != null)
                {
                    // Settings read from the new data are persisted here: the GPP flag when
                    // present, computeCCPA when a ccpaData node exists, and the rule type.
                    if (DomainData.ContainsKey(OTCoreConstants.IS_GPP_ENABLED)) Preferences.Set(OTCoreConstants.IS_GPP_ENABLED, DomainData[OTCoreConstants.IS_GPP_ENABLED].ToObject<bool>());
                    JObject ccpaData = (JObject)MobileData["ccpaData"];
                    if (ccpaData != null) Preferences.Set(OTCoreConstants.COMPUTE_CCPA, (bool)ccpaData["computeCCPA"]);
                    Preferences.Set(OTCoreConstants.RULE_DETAILS_TYPE, RegionIdentifier["type"]?.ToString());
                }

                // These steps run in this order on the fresh m_serverData. The preference-center
                // data built here is refined again further down, once the vendor lists are
                // available.
                ShouldPAllowLI = shouldPAllowLI();

                processSyncRules();
                
                updateGroupsArray();

                m_PreferenceCenterUIData = await buildDataForPreferenceCenter(m_serverData);

                updateCCPAToogle();
                parseGPPData();
                processGPPData();
                migrateTCFData();

                answer.serverData = m_serverData;
                // In CMP API mode, showBanner keeps its existing value rather than being
                // recomputed.
                if(!isCmpApiEnabled) showBanner = shouldShowBanner;
                answer.shouldShowBanner = showBanner;
                answer.hasException = false;

                // The cache is written only after all processing above succeeds, so any earlier
                // exception leaves the previous file intact. Vendor-list failures below do not
                // undo this write.
                File.WriteAllText(m_OTDataFilePath, m_serverData.ToString(Formatting.None));

                Task<VendorListCallbackPayload> getVendorListTask = downloadVendorList(m_serverData);
                VendorListCallbackPayload vendorListDownloadResult = await getVendorListTask;
                // A vendor-list failure is copied into the answer without stopping the run, so the
                // caller still receives serverData. When no IAB2 or IAB2V2 rule is found,
                // m_vendorList keeps its previous value.
                if (vendorListDownloadResult.hasException)
                {
                    answer.exception = vendorListDownloadResult.exception;
                    answer.hasException = vendorListDownloadResult.hasException;
                }
                else if (vendorListDownloadResult.hasIAB2Purposes || vendorListDownloadResult.hasIAB2V2Purposes)
                {
                    m_vendorList = vendorListDownloadResult.vendorList;
                    answer.vendorList = m_vendorList;
                }

                Task<VendorListCallbackPayload> getGoogleVendorListTask = downloadGoogleVendorList(m_serverData);
                VendorListCallbackPayload googleVendorListDownloadResult = await getGoogleVendorListTask;
                // If both vendor-list downloads fail, the Google exception replaces the IAB one in
                // the answer. The Google list is stored under the IAB result's purpose flags,
                // which both methods derive from the same RuleSet.
                if (googleVendorListDownloadResult.hasException)
                {
                    answer.exception = googleVendorListDownloadResult.exception;
                    answer.hasException = googleVendorListDownloadResult.hasException;
                }
                else if (vendorListDownloadResult.hasIAB2Purposes || vendorListDownloadResult.hasIAB2V2Purposes)
                {
                    m_googleVendorList = googleVendorListDownloadResult.vendorList;
                }

                // The vendor UI data is built on a worker thread and awaited. It must finish first
                // because the preference-center update below reads m_vendorListUIData.
                await Task.Run(() => { 
                    buildDataForVendorlistUI();
                    processVendorSyncRules();
                });

                if(!isCmpApiEnabled) m_BannerUIData = await buildDataForBanner(m_serverData);
                m_PreferenceCenterUIData = PCHelper.updateDataForPreferenceCenter(m_serverData, m_PreferenceCenterUIData, m_vendorListUIData, iabType, ShouldPAllowLI);

                if (m_serverData.ContainsKey("info"))
                {
                    JObject infoNode = m_serverData.GetValue("info").ToObject<JObject>();
                    if (infoNode.ContainsKey("lastLaunch"))
                    {
                        JObject lastLaunchNode = infoNode.GetValue("lastLaunch").ToObject<JObject>();
                        if (lastLaunchNode.ContainsKey("date"))
                        {
                            DateTime dateVal = lastLaunchNode.GetValue("date").ToObject<DateTime>();
                            // The stored date is converted to UTC before formatting, so the value
                            // stored and sent on the next start uses the Z suffix consistently.
                            dateVal = dateVal.ToUniversalTime();
                            // The format puts a colon before the milliseconds, for example
                            // 2020-08-04T07:04:25:076Z. This exact string is sent back as
                            // x-solvitro-lastlaunch on the next start.
                            string lastLaunchDate = dateVal.ToString("yyyy-MM-ddTHH:mm:ss:fffZ"); //"2020-08-04T07:04:25:076Z";
                        
                            Preferences.Set("SolviTro_info_lastLaunch_date", lastLaunchDate);
                            TELDANIX_logger("save lastLaunch-> " + lastLaunchDate);
                        }
                    }
                }

                // The launch count rises only when a run reaches this point. Offline returns and
                // exceptions skip it, which keeps the lastLaunch header from being sent before a
                // full successful start.
                int launchCount = Preferences.Get("SolviTro_launchCount", 0) + 1;
                Preferences.Set("SolviTro_launchCount", launchCount);

                return answer;
            }
            catch (Exception ex)
            {
                answer.hasException = true;
                answer.exception = ex;
                return answer;
            }
            finally
            {
            }
        }

        /// <summary>
        /// This is the CMP API counterpart of the start-up fetch. When offline, a cached
        /// cmpServerData only rebuilds the banner data, and the response is returned empty without
        /// an Error; without a cache, Error is set to the no-internet code. Online, the request is
        /// delegated to WebService. No exception is caught here, so failures propagate to the
        /// caller.
        /// </summary>
        private async Task<CmpApiResponseModel> GetOtCmpSdkData()
		{
            CmpApiResponseModel response;
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
			{
                response = new CmpApiResponseModel();

                if (cmpServerData != null)
				{
                    m_BannerUIData = await BannerUIDataBuilder.BuildDataForBannerUI(cmpServerData.BannerData.BannerUiData, isDarkMode, WebService);
				}
				else
				{
                    response.Error = SolviTro.Constants.ErrorConstants.NO_INTERNET_AND_CACHE_ERROR;
				}

                return response;
			}

            // The flag must equal "true" exactly, matching case. For example, "True" leaves
            // profile sync off here.
            bool syncProfile = m_sdkParams.ContainsKey(SdkParameterConstants.SYNC_PROFILE) && m_sdkParams[SdkParameterConstants.SYNC_PROFILE] == "true";
            RequestHeaderModel requestHeader = new RequestHeaderModel(m_sdkParams, Preferences);
            response = await WebService.GetCMPData(requestHeader, syncProfile);  

            return response;
		}

		/// <summary>
		/// The parameter shadows the m_serverData field, so the JSON passed in is read rather than
		/// the field.
		/// </summary>
		internal async Task<VendorListCallbackPayload> downloadVendorList(JObject m_serverData)
        {
            string responseString = "";
            VendorListCallbackPayload answer = null;
            GZipStream responseStream = null;
            StreamReader reader = null;

            try
            {
                answer = new VendorListCallbackPayload();
                answer.hasIAB2Purposes = false;
                answer.hasIAB2V2Purposes = false;

                JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();
                if (domain.ContainsKey("RuleSet"))
                {
                    JArray RuleSet = domain.GetValue("RuleSet").ToObject<JArray>();
                    // The scan stops at the first matching rule. An "IAB2V2" rule counts only when
                    // iabType is the V2.2 prefix; otherwise it is skipped and the scan continues.
                    // For example, with another iabType and RuleSet
                    // [{"Type":"IAB2V2"},{"Type":"IAB2"}], only hasIAB2Purposes becomes true.
                    foreach (JObject rule in RuleSet)
                    {

                        if (iabType == TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2)
                            && rule.ContainsKey("Type") && rule.GetValue("Type").ToString().Equals("IAB2V2"))
                        {
                            answer.hasIAB2V2Purposes = true;
                            break;
                        }
                        else if (rule.ContainsKey("Type") && rule.GetValue("Type").ToString().Equals("IAB2"))
                        {
                            answer.hasIAB2Purposes = true;
                            break;
                        }
                    }
                }

                // Without IAB2 or IAB2V2 rules, no list is needed, and the answer returns with no
                // vendorList and no exception.
                if (!answer.hasIAB2Purposes && !answer.hasIAB2V2Purposes)
                {
                    return answer;
                }

                //no internet, don't bother
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
				{
                    // Offline, the last cached list is returned. With no cache, the result is an
                    // exception in the answer.
                    if (File.Exists(m_SolviTroVendorListFilePath))
					{
                        answer.vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroVendorListFilePath));
                        return answer;
					}
                    else
					{
                        answer.hasException = true;
                        answer.exception = new Exception("Internet Not Reachable");
                        return answer;
                    }
                }

                string vendorListURL = "";
                // The node holding the list URL depends on iabType: the V2.2 prefix selects the
                // IAB2V2 data node, and any other value selects the IABV2 node.
                var IABDataToRetrieve = iabType == TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2)
                    ? TELDANIXEnums.IABTCFJson.IAB2V2Data.getValue()
                    : TELDANIXEnums.IABTCFJson.IABV2Data.getValue();
                
                if (answer.hasIAB2Purposes || answer.hasIAB2V2Purposes)
                {
                    if (!domain.ContainsKey(IABDataToRetrieve))
                    {
                        answer.hasException = true;
                        answer.exception = new Exception("Missing " + IABDataToRetrieve + " node.");
                        return answer;
                    }

                    JObject IabData = domain.GetValue(IABDataToRetrieve).ToObject<JObject>();
                    if (!IabData.ContainsKey("globalVendorListUrl"))
                    {
                        answer.hasException = true;
                        answer.exception = new Exception("Missing global Vendor List Url (globalVendorListUrl).");
                        return answer;
                    }

                    vendorListURL = IabData.GetValue("globalVendorListUrl").ToString();
                    System.Diagnostics.Debug.WriteLine("Vendor List URL: " + vendorListURL);
                }

                performanceMetric2Start = DateTime.Now;

                bool shouldDownload = allowedToDownload();
                // A missing cache file forces a download even when allowedToDownload returns
                // false, so the read in the else branch always has a file.
                if (!File.Exists(m_SolviTroVendorListFilePath))
				{
                    shouldDownload = true;
				}

                if (shouldDownload)
                {
                    // Create an HttpClientHandler and enable automatic decompression
                    HttpClientHandler handler = new HttpClientHandler
                    {
                        AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
                    };
                    // A separate client with gzip and deflate decompression is used here, so none
                    // of the shared client's domain headers are sent with this request.
                    HttpClient httpClient = new HttpClient(handler);
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, ApiUrls.Resolve(vendorListURL));

                    HttpResponseMessage response = await httpClient.SendAsync(request);
                    // A non-success status throws into the catch block. The cache file is written
                    // only after the body parses as JSON, so a failed or invalid download leaves
                    // the old cache untouched.
                    response.EnsureSuccessStatusCode();

                    responseString = await response.Content.ReadAsStringAsync();
                    answer.vendorList = hydrateVendorListFromJsonString(responseString);
                    
                    TELDANIX_performance_logger((int)TELDANIXEnums.PerformanceMetric.dataParsingForIABVendorList, performanceMetric2Start, DateTime.Now);
                    File.WriteAllText(m_SolviTroVendorListFilePath, responseString);
                }
                else
                {
                    answer.vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroVendorListFilePath));
                    TELDANIX_performance_logger((int)TELDANIXEnums.PerformanceMetric.dataParsingForIABVendorList, performanceMetric2Start, DateTime.Now);
                }
                
                return answer;
            }
            catch (Exception ex)
            {
                answer.hasException = true;
                answer.exception = ex;
                return answer;
            }
            finally
            {
                if (responseStream != null) { responseStream.Dispose(); }
                if (reader != null) { reader.Dispose(); }
            }
        }

        /// <summary>
        /// Follows the same rule scan and IAB gating as downloadVendorList. It then also requires
        /// googleVendors.general.show to be true in the preference-center data; otherwise it
        /// returns without a list.
        /// </summary>
        internal async Task<VendorListCallbackPayload> downloadGoogleVendorList(JObject m_serverData)
        {
            string responseString = "";
            VendorListCallbackPayload answer = null;
            GZipStream responseStream = null;
            StreamReader reader = null;

            try
            {
                answer = new VendorListCallbackPayload();
                answer.hasIAB2Purposes = false;
                answer.hasIAB2V2Purposes = false;

                JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();
                if (domain.ContainsKey("RuleSet"))
                {
                    JArray RuleSet = domain.GetValue("RuleSet").ToObject<JArray>();
                    foreach (JObject rule in RuleSet)
                    {
                        if (iabType == TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2) 
                            && rule.ContainsKey("Type") && rule.GetValue("Type").ToString().Equals("IAB2V2"))
                        {
                            answer.hasIAB2V2Purposes = true;
                            break;
                        }
                        else if (rule.ContainsKey("Type") && rule.GetValue("Type").ToString().Equals("IAB2"))
                        {
                            answer.hasIAB2Purposes = true;
                            break;
                        }
                    }
                }

                if (!answer.hasIAB2Purposes && !answer.hasIAB2V2Purposes)
                {
                    return answer;
                }

                //check the config for "googleVendors"
                bool showGoogleVendors = false;
                JObject preferenceCenterData = (JObject)m_serverData["culture"]["MobileData"]["preferenceCenterData"];
                if (preferenceCenterData.ContainsKey("googleVendors"))
                {
                    JObject googleVendors = (JObject)preferenceCenterData["googleVendors"];
                    if (googleVendors.ContainsKey("general"))
                    {
                        JObject general = (JObject)googleVendors["general"];
                        showGoogleVendors = general["show"].ToObject<bool>();
                    }
                }

                if (!showGoogleVendors)
                {
                    TELDANIX_logger("downloadGoogleVendorList -> Google vendor is not enabled for this template");
                    return answer;
                }

                //no internet, don't bother
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    // Offline, the cached file is returned as is. That file was saved after
                    // per-vendor processing, so it already carries the display and toggle fields.
                    if (File.Exists(m_SolviTroGoogleVendorListFilePath))
                    {
                        answer.vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroGoogleVendorListFilePath));
                        return answer;
                    }
                    else
                    {
                        answer.hasException = true;
                        answer.exception = new Exception("Internet Not Reachable");
                        return answer;
                    }
                }

                JObject GoogleData = (JObject)m_serverData["domain"]["GoogleData"];
                // A missing GoogleData node or a blank URL is only logged. The answer returns with
                // no list and no exception.
                if (GoogleData == null)
                {
                    TELDANIX_logger("downloadGoogleVendorList -> MISSING GoogleData NODE FROM getTELDANIXData");
                    return answer;
                }

                var googleVendorListUrl = GoogleData["googleVendorListUrl"].ToString();
                if (googleVendorListUrl == null || googleVendorListUrl.Trim().Length == 0)
                {
                    TELDANIX_logger("downloadGoogleVendorList -> MISSING googleVendorListUrl NODE FROM GoogleData node");
                    return answer;
                }

                performanceMetric3Start = DateTime.Now;

                // As with the IAB list, a missing cache file forces a download.
                bool shouldDownload = allowedToDownload();
                if (!File.Exists(m_SolviTroGoogleVendorListFilePath))
                {
                    shouldDownload = true;
                }

                JObject vendorList;
                if (shouldDownload)
                {
                    // Create an HttpClientHandler and enable automatic decompression
                    HttpClientHandler handler = new HttpClientHandler
                    {
                        AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
                    };
                    HttpClient httpClient = new HttpClient(handler);
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, ApiUrls.Resolve(googleVendorListUrl));

                    HttpResponseMessage response = await httpClient.SendAsync(request);
                    response.EnsureSuccessStatusCode();

                    responseString = await response.Content.ReadAsStringAsync();

                    vendorList = hydrateVendorListFromJsonString(responseString);
                }
                else
                {
                    vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroGoogleVendorListFilePath));
                }

                IEnumerable<JProperty> allVendorsEnum = vendorList["vendors"].ToObject<JObject>().Properties();
                
                TELDANIX_performance_logger((int)TELDANIXEnums.PerformanceMetric.dataParsingForGoogleVendorList, performanceMetric3Start, DateTime.Now);

                JObject domainData = (JObject)m_serverData["culture"]["DomainData"];
                var vendorConsentModel = domainData["VendorConsentModel"]?.ToString();
                JObject overriddenVendors = (JObject)domainData["OverridenGoogleVendors"];
                

                // Vendors default to consent on only when VendorConsentModel is "opt-out" in any
                // case. For example, "Opt-Out" gives true, while "opt-in" or a missing value gives
                // false.
                bool defaultConsentStatus = vendorConsentModel?.ToLower() == "opt-out";
                // This runs before the loop, which reads and writes
                // m_vendorConsentUserSelectionsForGoogle.
                getSavedGoogleVendorConsents();

                foreach(JProperty vInfo in allVendorsEnum)
                {
                    var vendorID = vInfo.Name;
                    
                    // Each vendor record is changed in place inside vendorList, so the saved file
                    // and the returned list carry these fields. Purpose and feature arrays are
                    // always reset to empty.
                    JObject vendorRecord = (JObject)vendorList["vendors"][vendorID];
                    vendorRecord["shouldShowVendor"] = true;
                    vendorRecord["vendorConsentToggleIsOn"] = defaultConsentStatus;

                    vendorRecord["purposes"] = new JArray();
                    vendorRecord["legIntPurposes"] = new JArray();
                    vendorRecord["specialPurposes"] = new JArray();
                    vendorRecord["features"] = new JArray();
                    vendorRecord["specialFeatures"] = new JArray();
                    // An override entry's "active" value decides visibility, and a saved user
                    // choice replaces the default toggle. For example, with an opt-out model and
                    // no saved choice, a vendor overridden as inactive is hidden, and its toggle
                    // stays true but is not shown.
                    if(overriddenVendors.ContainsKey(vendorID))
                    {
                        vendorRecord["shouldShowVendor"] = overriddenVendors[vendorID]["active"].ToObject<bool>();
                    }
                    if(m_vendorConsentUserSelectionsForGoogle.ContainsKey(vendorID))
                    {
                        vendorRecord["vendorConsentToggleIsOn"] = m_vendorConsentUserSelectionsForGoogle[vendorID].ToObject<bool>();
                    }

                    vendorRecord["shouldShowConsentToggleForVendor"] = vendorRecord["shouldShowVendor"];

                    // Only shown vendors write their toggle back to the selections, so hidden
                    // vendors keep whatever entry they already had.
                    if (vendorRecord["shouldShowVendor"].ToObject<bool>())
                    {
                        m_vendorConsentUserSelectionsForGoogle[vendorID] = vendorRecord["vendorConsentToggleIsOn"];
                    }

                }


                // Both the processed list and the updated selections are persisted. The processed
                // list becomes the cache for the offline and no-download paths.
                File.WriteAllText(m_SolviTroGoogleVendorListFilePath, vendorList.ToString(Formatting.None));
                File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath, m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));

                answer.vendorList = vendorList;

                return answer;
            }
            catch (Exception ex)
            {
                answer.hasException = true;
                answer.exception = ex;
                return answer;
            }
            finally
            {
                if (responseStream != null) { responseStream.Dispose(); }
                if (reader != null) { reader.Dispose(); }
            }
        }

        /// <summary>
        /// Builds one consent record from the stored configuration and posts it to the configured
        /// consent API. When consent logging is disabled, it returns an empty answer without
        /// contacting the server.
        /// </summary>
        internal async Task<UploadToCMPCallbackPayload> uploadConsentToCMP(JArray purposesArray)
        {
            HttpClient httpClient = null;
            UploadToCMPCallbackPayload answer = new UploadToCMPCallbackPayload();
            try
            {
                JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();

                JObject DomainData = culture.GetValue("DomainData").ToObject<JObject>();
                JObject CommonData = culture.GetValue("CommonData").ToObject<JObject>();
                JObject ConsentIntegration = CommonData.GetValue("ConsentIntegration").ToObject<JObject>();

                bool isConsentLoggingEnabled = DomainData["IsConsentLoggingEnabled"].ToObject<bool>();

                if (!isConsentLoggingEnabled)
                {
                    return answer;
                }

                string ConsentApi = ConsentIntegration["ConsentApi"].ToString();
                string RequestInformation = ConsentIntegration["RequestInformation"].ToString();

                JObject payload = new JObject();
                payload["requestInformation"] = RequestInformation;
                payload["identifier"] = this.dataSubjectID;
                payload["purposes"] = purposesArray;

                // Any ScriptType other than "PRODUCTION" marks the record as a test.
                payload["test"] = domain["ScriptType"].ToString() != "PRODUCTION";
                
                payload["isAnonymous"] = isAnonymousDS(dataSubjectID);

                //TCF V2.2 Update
                payload["tcStringV2"] = Preferences.Get(CommonTCFKeys.iabTcf2TCString.GetRawValue(), "");
                payload["syncGroup"] = domain["SyncGroupId"];
                string? addtlConsent = Preferences.Get("IABTCF_AddtlConsent", (string)null);
                // The stored value "1~" is sent as null, as is a missing value. Any other stored
                // string is sent unchanged.
                payload["gacString"] = addtlConsent == "1~" ? null : addtlConsent;

                // Data-subject elements are attached only when AdvancedAnalyticsCategory is a
                // non-empty string. UserAgent is included only when it was given in the SDK
                // parameters.
                if (DomainData.ContainsKey("AdvancedAnalyticsCategory") && DomainData["AdvancedAnalyticsCategory"].ToString().Length > 0)
                {
                    JObject dsDataElements = new JObject();
                    if (m_sdkParams.ContainsKey("UserAgent"))
                    {
                        dsDataElements["UserAgent"] = m_sdkParams["UserAgent"];
                    }
                    dsDataElements["Country"] = domain["countryCode"];
                    dsDataElements["InteractionType"] = Preferences.Get("SolviTro_lastInteraction", "");
                    payload["dsDataElements"] = dsDataElements;
                }

                // A fresh client is created for each upload and disposed in the finally block, so
                // the shared client's headers are not sent.
                httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("cache-control", "no-cache");

                string strPayload = payload.ToString(Formatting.None);
                System.Diagnostics.Debug.WriteLine("System logger Consent Logging Payload: " + payload.ToString(Formatting.Indented));
                TELDANIX_logger("TELDANIX Logger Consent Logging Payload: " + payload.ToString(Formatting.Indented));

                StringContent content = new StringContent(strPayload);

                HttpResponseMessage response = await httpClient.PostAsync(ApiUrls.Resolve(ConsentApi), content);

                // The status code is not checked. Any non-empty body is parsed as JSON, and a
                // non-JSON body throws into the catch block.
                string responseString = await response.Content.ReadAsStringAsync();
                if(!string.IsNullOrEmpty(responseString))
                    answer.serverResponse = JObject.Parse(responseString);

                return answer;
            }
            catch (Exception ex)
            {
                answer.hasException = true;
                answer.exception = ex;
                TELDANIX_logger("uploadConsentToCMP error -> " + ex.ToString());
                return answer;
            }
            finally
            {
                httpClient?.Dispose();

            }
        }

        /// <summary>
        /// With GPP enabled, TCF keys are migrated first, keys are loaded from the active profile's
        /// profile.json, the US string is computed, and the GPP string is computed last using
        /// iabType. With GPP disabled, the data moves back to TCF and the GPP keys are removed.
        /// </summary>
        private void processGPPData()
        {
            if (isGPPEnabled)
            {
                TELDANIX_logger("GPP data is enabled on SolviTro admin portal.");
                // Migrate TCF keys to GPP once if they exist and process USNat String.
                GPPMigration.migrateTCFKeysToGPP(true);
                GPPMigration.loadGPPKeysFromActiveProfile(Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json"));
                USStringHandler.computeAndSaveUSString();

                GPPStringHandler.computeAndSave(iabType);
            }
            else
            {
                TELDANIX_logger("GPP data is not enabled on SolviTro admin portal. Please enable it on the server in order for OT SDK to process and generate GPP Data.");
                // Data from GPP should be moved to TCF.
                GPPMigration.migrateGPPToTCF();
                // Remove GPP keys from preferences.
                GPPMigration.RemoveGPPKeys(null);
            }
        }

		/// <summary>
		/// Returns the count that PCHelper.getVendorCount gives for the group id.
		/// </summary>
		public int getVendorsCount(string groupId)
		{
			return PCHelper.getVendorCount(groupId);
		}

    }
}
