/*
 * Fetches CMP banner data over HTTP. GetCMPData first rewrites the default headers of the
 * instance's single HttpClient from a RequestHeaderModel. It then requests the banner URL as a
 * string and returns either the body or the exception message in a CmpApiResponseModel.
 * DownloadFile uses the same client, so it sends whatever default headers the last GetCMPData call
 * left in place; header state is shared by every request made through one instance.
 */
using SolviTro.Constants;
using SolviTro.Interfaces;
using SolviTro.Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SolviTro.Services
{
    /// <summary>
    /// To call the api to fetch cmp data from api.
    /// </summary>
    public class WebService : IWebService
    {
        private HttpClient httpClient;

        public WebService()
        {
            httpClient = new HttpClient();
        }

        /// <summary>
        /// To Fetch the Cmp Data from Api
        /// </summary>
        /// <param name="requestHeader">Request Model </param>
        /// <param name="syncProfile">Whether the profile should be synced</param>
        /// <returns>Response Model </returns>
        public async Task<CmpApiResponseModel> GetCMPData(RequestHeaderModel requestHeader, bool syncProfile = false)
        {
            var cmpApiResponse = new CmpApiResponseModel();
            // Headers are set outside the try, so an exception while adding them reaches the
            // caller instead of being stored in Error.
            AddParameterToRequestHeader(requestHeader, syncProfile);
            try
            {
                var bannerTask = GetCMPBannerData();
                // After WhenAll on the single task, reading Result does not block.
                await Task.WhenAll(bannerTask);

                cmpApiResponse.BannerApiResponse = bannerTask.Result;
            }
            catch (Exception ex)
            {
                // Any failure, including a non-success status from GetStringAsync, is reduced to
                // its message, and BannerApiResponse stays null.
                cmpApiResponse.Error = ex.Message;
            }
            return cmpApiResponse;
        }

        /// <summary>
        /// To Fetch the Banner data from Banner API call
        /// </summary>
        /// <returns>Response as String</returns>
        private async Task<string> GetCMPBannerData()
        {
            try
            {
                return await httpClient.GetStringAsync(ApiUrls.Resolve(ApiUrls.BANNER_API_URL));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// To Add the All Parameters  to the Request Header
        /// </summary>
        /// <param name="requestHeader">Request Model </param>
        /// <param name="syncProfile">Whether the profile should be synced</param>
        private void AddParameterToRequestHeader(RequestHeaderModel requestHeader, bool syncProfile)
        {
            // Clearing first stops optional headers such as country code or sync credentials from
            // carrying over from an earlier call.
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(RequestHeaderConstants.APPLICATION_JSON));
            httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.CACHE_CONTROL, RequestHeaderConstants.NO_CACHE);
            httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.ACCEPT, RequestHeaderConstants.ACCEPT_TYPE);
            httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_CDN_LOCATION, requestHeader.OT_CDN_Location);
            httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_APP_ID, requestHeader.OT_App_Id);
            httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_SDK_VERSION, requestHeader.OT_SDK_Version);
            httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_DEVICE_TYPE, requestHeader.OT_Device_Type);
            if (requestHeader.OT_Language != null)
            {
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_LANGUAGE, requestHeader.OT_Language);
            }
            
            // Country and region are sent only when exactly two characters long. For example, US
            // is sent, while USA or an empty value is dropped.
            if (requestHeader.OT_Country_Code != null && requestHeader.OT_Country_Code.Length == 2)
            {
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_COUNTRY_CODE, requestHeader.OT_Country_Code);
            }
            
            if (requestHeader.OT_Region_Code != null && requestHeader.OT_Region_Code.Length == 2)
            {
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_REGION_CODE, requestHeader.OT_Region_Code);
            }
            
            if (requestHeader.OT_Consent_String != null)
            {
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_CONSENT_STRING, requestHeader.OT_Consent_String);
            }
            
            // OT_Force_Fetch is fixed to true in the model, so this header goes out on every call.
            if (requestHeader.OT_Force_Fetch != null)
            {
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_FORCE_FETCH, requestHeader.OT_Force_Fetch);
            }

            // Sync headers need both the caller's request and non-empty auth and identifier;
            // otherwise no fetch type header is sent at all.
            if (syncProfile && requestHeader.AreSyncProfileKeysPresent())
            {
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_FETCH_TYPE, RequestHeaderConstants.FETCH_TYPE_APP_DATA_AND_SYNC_PROFILE);
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_SYNC_PROFILE_AUTH, requestHeader.OT_Sync_Profile_Auth);
                httpClient.DefaultRequestHeaders.Add(RequestHeaderConstants.OT_IDENTIFIER, requestHeader.OT_Identifier);
            }
        }

        /// <summary>
        /// Downloads the data from the uri provided
        /// </summary>
        /// <param name="uri">URI used to download a given file</param>
        /// <returns>Downloaded bytes</returns>
        public async Task<byte[]> DownloadFile(Uri uri)
        {
            // Errors here propagate to the caller rather than being captured as in GetCMPData. The
            // URI's absolute form passes through ApiUrls.Resolve first.
            return await httpClient.GetByteArrayAsync(ApiUrls.Resolve(uri.AbsoluteUri));
        }
    }

}
