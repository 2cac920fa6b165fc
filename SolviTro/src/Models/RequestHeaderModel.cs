using SolviTro.Constants;
using System.Collections.Generic;

namespace SolviTro.Models
{
    /// <summary>
    /// Model Class to Handle Cmp Api Request header parameters
    /// </summary>
    public class RequestHeaderModel 
    {
        /// <summary>
        /// CDN location
        /// </summary>
        public string OT_CDN_Location { get; set; }
        /// <summary>
        /// App Id
        /// </summary>
        public string OT_App_Id { get; set; }
        /// <summary>
        /// SDK Version
        /// </summary>
        public string OT_SDK_Version { get; set; }
        /// <summary>
        /// Device name
        /// </summary>
        public string OT_Device_Type => "mobile";
        /// <summary>
        /// Language Code
        /// </summary>
        public string OT_Language { get; set; }
        /// <summary>
        /// Country Code
        /// </summary>
        public string OT_Country_Code { get; set; }
        /// <summary>
        /// Region Code
        /// </summary>
        public string OT_Region_Code { get; set; }
        /// <summary>
        /// Fetch Type
        /// </summary>
        public string OT_Fetch_Type { get; set; }
        /// <summary>
        /// Consent String
        /// </summary>
        public string OT_Consent_String { get; set; }
        /// <summary>
        /// Contain Previous Consent Pref Identifier
        /// </summary>
        public string OT_Identifier { get; set; }
        /// <summary>
        /// Sync Profile
        /// </summary>
        public string OT_Sync_Profile_Auth { get; set; }
        /// <summary>
        /// Force Fetch
        /// </summary>
        public string OT_Force_Fetch => "true";
        /// <summary>
        /// TCF 2.2 eu String
        /// </summary>
        public string OT_Tcf_Eu2v2_Consent_String { get; set; }
        /// <summary>
        /// TCF 2.2 AddTl String
        /// </summary>
        public string OT_Addtl_Consent_String { get; set; }
        /// <summary>
        /// GPP String
        /// </summary>
        public string OT_GPP_String { get; set; }

        /// <summary>
        /// method to get missing mandatory key name.
        /// </summary>
        /// <returns>Name of the first missing mandatory key, or null</returns>
        public string GetMissingMandatoryKeyName()
        {
            if (string.IsNullOrEmpty(OT_CDN_Location))
                return SdkParameterConstants.CDN_LOCATION;
            else if (string.IsNullOrEmpty(OT_App_Id))
                return SdkParameterConstants.DOMAIN_ID;
            else if (string.IsNullOrEmpty(OT_SDK_Version))
                return SdkParameterConstants.API_VERSION;
            return null;
        } 
        
        /// <summary>
        /// To check whether the sync profile keys are present or not.
        /// </summary>
        /// <returns>True when both sync profile keys are present</returns>
        public bool AreSyncProfileKeysPresent()
        {
            if (string.IsNullOrEmpty(OT_Sync_Profile_Auth) || string.IsNullOrEmpty(OT_Identifier))
                return false;
            return true;
        }

        /// <summary>
        /// Initializes a new instance of RequestHeaderModel class
        /// </summary>
        /// <param name="sdkParams">SDK parameters</param>
        /// <param name="preferences">Stored preferences</param>
        public RequestHeaderModel(Dictionary<string, string> sdkParams, IPreferences preferences)
        {
            OT_CDN_Location = sdkParams.TryGetValue(SdkParameterConstants.CDN_LOCATION, out string cdnLocation) ? cdnLocation : null;
            OT_App_Id = sdkParams.TryGetValue(SdkParameterConstants.DOMAIN_ID, out string appId) ? appId : null;
            OT_SDK_Version = sdkParams.TryGetValue(SdkParameterConstants.API_VERSION, out string sdkVersion) ? sdkVersion : null;

            OT_Language = sdkParams.TryGetValue(SdkParameterConstants.LANGUAGE_CODE, out string languageCode) ? languageCode : null;
            OT_Country_Code = sdkParams.TryGetValue(SdkParameterConstants.COUNTRY_CODE, out string countryCode) ? countryCode : null;
            OT_Region_Code = sdkParams.TryGetValue(SdkParameterConstants.REGION_CODE, out string regionCode) ? regionCode : null;

            OT_Identifier = sdkParams.TryGetValue(SdkParameterConstants.DATA_SUBJECT_IDENTIFIER, out string preferenceCenterIdentifier) ? preferenceCenterIdentifier : null;
            OT_Sync_Profile_Auth = sdkParams.TryGetValue(SdkParameterConstants.SYNC_PROFILE_AUTH, out string syncProfileAuth) ? syncProfileAuth : null;

            // Without preferences, the TCF, GPP and additional consent strings stay null.
            if (preferences != null)
            {
                OT_Tcf_Eu2v2_Consent_String = preferences.Get(CommonTCFKeys.iabTcf2TCString.GetRawValue(), null);
                OT_GPP_String = preferences.Get(TELDANIXEnums.IABGPPKeys.gppString.getValue(), null);
                OT_Addtl_Consent_String = preferences.Get(CommonTCFKeys.iabTcf2AddtlConsent.GetRawValue(), null);
            }
        }
    }
}
