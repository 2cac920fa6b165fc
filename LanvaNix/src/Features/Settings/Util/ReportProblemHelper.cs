/*
 * Builds a support form URL whose fields are pre-filled with the signed-in user's details,
 * personas, teams, device, app version and last push token. GetFormStackParams gathers these
 * values under the form's field names. GetUrlQueryString URL-encodes them and caches the result in
 * static state until ResetReportProblemUrl clears it. BuildReportProblemUrl attaches that query to
 * the form address. If gathering fails, the error is reported and the URL is built with no query.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model.Formstack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace LanvaNix.Features.Settings.Util
{
    public static class ReportProblemHelper
    {
        /// <summary>
        /// Each access resolves the service through Locator again; no instance is kept.
        /// </summary>
        private static TeamCacheService TeamCacheService => Locator.GetService<TeamCacheService>();
        private static AuthenticationService AuthService => Locator.GetService<AuthenticationService>();
        private static Services.Notifications.IPushTokenService TokenService => Locator.GetService<Services.Notifications.IPushTokenService>();

        /// <summary>
        /// One process-wide cache shared by all callers. It keeps whatever details were gathered
        /// when it was first filled.
        /// </summary>
        private static string UrlQueryString { get; set; }

        public static void ResetReportProblemUrl()
        {
            UrlQueryString = null;
        }

        /// <summary>
        /// Builds the Report a Problem URL. This includes pre-populating all fields that the Formstack form is
        /// expecting with as much user/device information as possible
        /// </summary>
        public static async Task<string> BuildReportProblemUrl()
        {
            string queryString = await GetUrlQueryString();

            UriBuilder urlBuilder = new("https://support-forms.example/forms/mobile_support_form");
            urlBuilder.Query = queryString;

            return urlBuilder.ToString();
        }

        private static async Task<string> GetUrlQueryString()
        {
            // An empty string counts as uncached, so after a failed or empty gather the next call
            // tries again.
            if (!string.IsNullOrEmpty(UrlQueryString))
                return UrlQueryString;

            Dictionary<string, string> query = await GetFormStackParams() ?? [];
            // For example, the pair Your_name-first and "Ann Lee" becomes Your_name-first=Ann+Lee.
            // A null value encodes to null, and concatenation turns that into an empty field such
            // as UserID=.
            UrlQueryString = string.Join("&", query.Select(kvp => HttpUtility.UrlEncode(kvp.Key) + "=" + HttpUtility.UrlEncode(kvp.Value)));
            
            return UrlQueryString;
        }

        /// <summary>
        /// Gets the parameters defined by Formstack, based on the fields defined on that form.
        /// This can include user/device information.
        /// </summary>
        private static async Task<Dictionary<string, string>> GetFormStackParams()
        {
            try
            {
                var user = await AuthService.GetAuthenticatedUserAsync(false);
                var personas = await AuthService.GetAuthenticatedUserPersonasAsync(false);
                var teamCache = await TeamCacheService.GetAllTeamsAsync();

                var userId = user?.Uuid;
                var firstName = user?.FirstName ?? string.Empty;
                var lastName = user?.LastName ?? string.Empty;
                var email = user?.EmailAddresses?.FirstOrDefault()?.Address ?? string.Empty;
                // Team IDs are the keys of the cached team entries. If there is no cache, the list
                // is empty.
                var myTeamIds = teamCache?.Select(x => x.Key).ToList() ?? [];

                // A comma-delimited list of my team IDs
                string strMyTeamIds = string.Join(",", myTeamIds);
                // For example, version "2.3" with build "45" gives "2.3.45".
                string appVersion = AppInfo.VersionString + "." + AppInfo.BuildString;

                // The notification tokens (last one received), if available
                string notificationTokens = TokenService.LastToken?.Token;

                // Get a list of all personas with a type of "other"
                var guardianOfNames = personas?.Where(u => u.Type.EqualsIgnoreCase("other")).ToList() ?? [];

                // A comma-delimited list of Personas that have a type of "other"
                string strGuardianOfNames = string.Join(",", guardianOfNames.Select(x =>
                {
                    var strId = x.Id.ToString() ?? string.Empty;
                    var strFirstName = x.FirstName ?? string.Empty;
                    var strLastName = x.LastName ?? string.Empty;

                    // For example, a persona with id 42 gives "Ann Lee (42)". Missing names leave
                    // only their spaces, as in " (42)".
                    return $"{strFirstName} {strLastName} ({strId})";
                }).ToList());

                return new Dictionary<string, string> {
                    { "Your_name-first", firstName },
                    { "Your_name-last", lastName },
                    { "email_address", email },
                    { "UserID", userId },
                    { "OSVersion", DeviceInfo.Current.VersionString },
                    { "DeviceName", DeviceInfo.Current.Name },
                    { "ModelNumber", DeviceInfo.Current.Model },
                    { "DeviceType", DeviceInfo.Current.Platform.ToString() },
                    { "AppVersion", appVersion },
                    { "FollowedTeamIDs", null },
                    { "MyTeamIDs", strMyTeamIds },
                    { "SubscribedTopics", notificationTokens },
                    { "GuardianOf", strGuardianOfNames },
                };
            }
            catch (Exception ex)
            {
                // The null result makes GetUrlQueryString use an empty dictionary, so the form
                // still opens without pre-filled fields.
                ex.ReportNonFatalException();
                return null;
            }
        }
    }
}
