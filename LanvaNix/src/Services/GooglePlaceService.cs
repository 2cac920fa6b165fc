/*
 * Looks up place predictions for typed input and the details of a chosen place through a Google
 * Maps API client, and caches the details locally. GooglePlaceService holds one session token that
 * every prediction call and every details request sends. The token is replaced only after a
 * details request actually reaches the API, so a details lookup served from the local cache keeps
 * the current token. GoogleRefitProviderService wraps the API client and turns any exception into
 * a null response, which the upper class then treats as an empty prediction list or as a failed
 * details lookup.
 */
using Akavache;
using Refit;
using LanvaNix.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace LanvaNix.Services
{
    public class GooglePlaceService
    {
        /// <summary>
        /// Shared by prediction and details calls; it is set to a new GUID string at construction
        /// and after each details request that goes to the API.
        /// </summary>
        protected string SessionToken { get; set; }
        protected GoogleRefitProviderService GoogleRefitProvider { get; }
        protected IBlobCache LocalCache { get; }

        public GooglePlaceService(GoogleRefitProviderService refitProvider, IBlobCache localCache)
        {
            GoogleRefitProvider = refitProvider ?? throw new ArgumentNullException(nameof(refitProvider)); ;
            LocalCache = localCache ?? throw new ArgumentNullException(nameof(localCache)); ;

            RefreshSessionToken();
        }
        protected virtual void RefreshSessionToken()
        {
            SessionToken = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Any outcome other than an OK status yields a new empty list: ZERO_RESULTS, an unknown
        /// status, a null response and an exception all end the same way. Callers therefore cannot
        /// tell a failure from a search with no matches.
        /// </summary>
        public virtual async Task<List<GooglePlacePrediction>> GetGooglePlaceAsync(string input)
        {
            try
            {

                var response = await GoogleRefitProvider.GetGooglePlaceAsync(input, SessionToken);
                if (response?.Status.Equals("OK", StringComparison.InvariantCultureIgnoreCase) == true) {
                    return response.Predictions;
                }
                else if (response?.Status.Equals("ZERO_RESULTS", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    return new List<GooglePlacePrediction>();
                }
                else
                {
                    return new List<GooglePlacePrediction>();
                }
            }
            catch (Exception ex)
            {

                return new List<GooglePlacePrediction>();
            }
        }

        public virtual async Task<GooglePlaceDetails> GetPlaceDetailAsync(string placeId)
        {
            try
            {
                var key = $"GooglePlace-{placeId}";
                // GetOrFetchObject returns the object stored under this key if one exists;
                // otherwise it runs the fetch and stores the result. Only the first lookup of a
                // given placeId normally reaches the API, and that is the only case that refreshes
                // the session token.
                var result = await LocalCache.GetOrFetchObject(key, () => GetPlaceDetailFromGoogle(placeId));

                return result;
            }
            catch (Exception)
            {

                // Any failure, whether from the cache or from GetPlaceDetailFromGoogle, reaches
                // the caller as null rather than as an exception.
                return null;
            }
        }

        protected virtual async Task<GooglePlaceDetails> GetPlaceDetailFromGoogle(string placeId)
        {
            try
            {
                var response = await GoogleRefitProvider.GetGooglePlaceDetailsAsync(placeId, SessionToken);
                // Refreshed whether or not the status is OK, so the next prediction call starts
                // with a new token.
                RefreshSessionToken();

                if (response?.Status?.Equals("OK", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    return response.Result;
                }
                else
                {
                    // Throwing instead of returning null sends the failed lookup to the catch in
                    // GetPlaceDetailAsync, which returns null, and no details object is stored
                    // under the key.
                    throw new Exception("Error getting place details from google");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    public class GoogleRefitProviderService
    {
        IGoogleRefitService api;
        public GoogleRefitProviderService(IGoogleRefitService api)
        {
            this.api = api;

        }

        /// <summary>
        /// Returns null when the API call throws; GetGooglePlaceAsync then returns an empty list.
        /// </summary>
        public virtual async Task<GooglePlaceResponse> GetGooglePlaceAsync(string input, string sessionToken)
        {
            try
            {
                var result = await api.GetGooglePlaceAsync("YOUR_GOOGLE_MAPS_API_KEY", sessionToken, input);
                return result;
            }
            catch (Exception e)
            {
                var error = e.Message;
                return null;
            }
        }

        public virtual async Task<GooglePlaceDetailsResponse> GetGooglePlaceDetailsAsync(string placeId, string sessionToken)
        {
            try
            {

                // The argument order differs from the prediction call: placeId comes first here,
                // followed by the key and then the session token.
                var result = await api.GetGooglePlaceDetailsAsync(placeId, "YOUR_GOOGLE_MAPS_API_KEY", sessionToken);
                return result;

            }
            catch (Exception e)
            {
                var error = e.Message;
                return null;

            }
        }
    }
}
