using System;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using SolviTro;
using System.Net.Http;
using SolviTro.Services;
// using SolviTro.ViewModels; (no such namespace; nothing here uses it)
using System.IO;
using System.Threading.Tasks;
using System.IO.Compression;
using Microsoft.Maui.Essentials;
#if IOS || ANDROID
using Vendors.Cmp.Migration.Service;
using Vendors.Data.Mapper;
#endif
#if IOS
using cmpswift;
using Foundation;
using UIKit;
using SolviTro.Maui.CMP.SDK.iOS.Bridge;
using SolviTro.Maui.CMP.SDK.iOS;
#elif WINDOWS 
using StubLibrary.Helper;
#elif ANDROID
using com.solvitro.cmpswift.models;
using SolviTro.Maui.CMP.SDK.Android;
using Android.App;
using com.solvitro.cmpswift.Bridge;
using Android.Content;
using SolviTro.Maui.CMP.SDK.Android.Utils;
#endif

namespace SolviTro
{
    public partial class CMPSDK
    {
        private static readonly CMPSDK instance = new CMPSDK();
        public static CMPSDK sharedInstance
        {
            get
            {
                return instance;
            }
        }

        public int getUIControlStateOrConsentStatusForCategory(string categoryId)
        {
            var categoriesArray = (JArray)m_PreferenceCenterUIData["groups"];
            var category = categoriesArray.Children().FirstOrDefault(g => g["CustomGroupId"]?.ToString().Equals(categoryId) == true);

            if (category == null)
            {
                return -1;

            }

            var status = category["Status"].ToString();
            if (category["uiControlState"] != null)
            {
                return category["uiControlState"].ToObject<bool>() ? 1 : 0; //0-not consented, 1-consented

            }
            else
            {
                return getConsentStatusForCategory(categoryId);
            }


        }

        /// <summary>
        /// Parses GPP mobile data and initializes the model with the parsed data.
        /// </summary>
        private void parseGPPData()
        {
            if ((MobileData != null) && (MobileData["gppData"] != null))
                GPPMobileDataModel.initializeGPPMobileDataModel(MobileData["gppData"].ToObject<JObject>());
        }

        private async Task DownloadFile(Uri uri, string savePath)
        {
           

            byte[] fileBytes = await sharedHttpClient.GetByteArrayAsync(SolviTro.Constants.ApiUrls.Resolve(uri.AbsoluteUri));
            File.WriteAllBytes(savePath, fileBytes);
        }

        private void migrateSavedConsentReceipt(string activeUserDirectory)
        {
            var filePath = Path.Combine(activeUserDirectory, "SolviTro_SavedConsentReceipt.txt");
            if (File.Exists(filePath))
            {
                Preferences.Set("SolviTro_HasUploadedConsents", true);
                File.Delete(filePath);

            }
        }


        private void migrateTCFData()
        {
            if (iabType == TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2)
                && Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue()))
            {
                var value = DomainData.ContainsKey("UseNonStandardStacks") && DomainData["UseNonStandardStacks"].ToObject<bool>() ? 1 : 0;
                Preferences.Set(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue(), value);
                Preferences.Remove(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue());
            }
            else if (iabType != TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2) && Preferences.ContainsKey(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue()))
            {
                Preferences.Set(CommonTCFKeys.iabTcf2UseNonStandardStacks.GetRawValue(), 0);
                Preferences.Remove(CommonTCFKeys.iabTcf2UseNonStandardTexts.GetRawValue());
            }
        }

        /// <summary>
        /// Enables the Cmp Api functionality.
        /// </summary>
        public void EnableCmpApi()
        {
            this.isCmpApiEnabled = true;
            ConsentToCMPMigrationService.MigrateExistingConsent(Preferences);
        }

        internal void TELDANIX_performance_logger(int metricEnum, DateTime startDate, DateTime stopDate)
        {
            string executionData = string.Empty;

            var executionTime = (stopDate - startDate).TotalSeconds;

            switch ((TELDANIXEnums.PerformanceMetric)metricEnum)
            {
                case TELDANIXEnums.PerformanceMetric.dataFetch:
                    executionData = ("Time taken for OT SDK setup data fetch: " +
                                     (executionTime).ToString() + " seconds.");
                    break;
                case TELDANIXEnums.PerformanceMetric.dataParsingForIABVendorList:
                    executionData = ("Time taken for IAB vendor list data setup: " +
                                     (executionTime).ToString() + " seconds.");
                    break;
                case TELDANIXEnums.PerformanceMetric.dataParsingForGoogleVendorList:
                    executionData = ("Time taken for Google vendor list data setup: " +
                                     (executionTime).ToString() + " seconds.");
                    break;
                case TELDANIXEnums.PerformanceMetric.dataParsingCompleteSetup:
                    executionData = ("Time taken for OT SDK data setup: " +
                                     (executionTime).ToString() + " seconds.");
                    break;
                default:
                    break;
            }

            if (executionData != string.Empty)
            {
                TELDANIX_logger("logExecutionTime -> " + executionData);
            }

        }


        internal void TELDANIX_logger(String data)
        {
            var sessionLog = "[" + DateTime.Now.ToLocalTime().ToString() + "] " + data;
            sessionLogs.Add(sessionLog);
        }
    }

    public class GppGeneralData
    {
        public bool isEnabled;
        public bool isKnownChildApplicable;
        public bool isSensitiveDPApplicable;
        public bool isMSPAEnabled;
        public string mspaOptionMode;
        public bool useGPPUSNational;

        public GppGeneralData(JObject? serverData)
        {
            this.isEnabled = (bool)serverData?[TELDANIXEnums.GPPMobileDataGeneralKeys.isEnabled.getValue()];
            this.isKnownChildApplicable = (bool)serverData?[TELDANIXEnums.GPPMobileDataGeneralKeys.isKnownChildApplicable.getValue()];
            this.isSensitiveDPApplicable = (bool)serverData?[TELDANIXEnums.GPPMobileDataGeneralKeys.isSensitiveDPApplicable.getValue()];
            this.isMSPAEnabled = (bool)serverData?[TELDANIXEnums.GPPMobileDataGeneralKeys.isMSPAEnabled.getValue()];
            this.mspaOptionMode = (string)serverData?[TELDANIXEnums.GPPMobileDataGeneralKeys.mspaOptionMode.getValue()];
            this.useGPPUSNational = (bool)serverData?[TELDANIXEnums.GPPMobileDataGeneralKeys.useGPPUSNational.getValue()];
        }
    }

    public class GppCategoriesMapData
    {

        public string sensitivePI;
        public string sensitiveSI;
        public string geolocation;
        public string rrepInfo;
        public string communication;
        public string genetic;
        public string biometric;
        public string health;
        public string sexualOrientation;
        public string knownChildSell;
        public string knownChildSharePI;
        public string knownChildProcess;
        public string sharePI;
        public string salePI;
        public string personalData;
        public string targetedAd;
        public string religion;
        public string race;
        public string immigration;
        public string personalDataConsentBelowAge;
        public string personalDataConsentAboveAge;
        public string unionMembership;

        public GppCategoriesMapData(JObject? serverData)
        {
            this.sensitivePI = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.sensitivePI.getValue()];
            this.sensitiveSI = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.sensitiveSI.getValue()];
            this.geolocation = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.geolocation.getValue()];
            this.rrepInfo = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.rrepInfo.getValue()];
            this.communication = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.communication.getValue()];
            this.genetic = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.genetic.getValue()];
            this.biometric = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.biometric.getValue()];
            this.health = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.health.getValue()];
            this.sexualOrientation = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.sexualOrientation.getValue()];
            this.knownChildSell = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.knownChildSell.getValue()];
            this.knownChildSharePI = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.knownChildSharePI.getValue()];
            this.knownChildProcess = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.knownChildProcess.getValue()];
            this.sharePI = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.sharePI.getValue()];
            this.salePI = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.salePI.getValue()];
            this.personalData = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.personalData.getValue()];
            this.targetedAd = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.targetedAd.getValue()];
            this.religion = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.religion.getValue()];
            this.race = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.race.getValue()];
            this.immigration = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.immigration.getValue()];
            this.personalDataConsentBelowAge = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.personalDataConsentBelowAge.getValue()];
            this.personalDataConsentAboveAge = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.personalDataConsentAboveAge.getValue()];
            this.unionMembership = (string)serverData?[TELDANIXEnums.GPPMobileDataCategoriesKeys.unionMembership.getValue()];

        }

    }

    public class GPPMobileDataModel
    {
        public static GppGeneralData general;
        public static GppCategoriesMapData gppCategoriesMap;
        public static void initializeGPPMobileDataModel(JObject? serverData)
        {
            JObject? general = serverData?[TELDANIXEnums.GPPMobileDataKeys.general.getValue()]?.ToObject<JObject>();

            if (general != null)
            {
                GPPMobileDataModel.general = new GppGeneralData(general);
            }

            JObject? gppCategoriesMap = serverData?[TELDANIXEnums.GPPMobileDataKeys.gppCategoriesMap.getValue()]?.ToObject<JObject>();

            if (gppCategoriesMap != null)
            {
                GPPMobileDataModel.gppCategoriesMap = new GppCategoriesMapData(gppCategoriesMap);
            }
        }
    }

}
