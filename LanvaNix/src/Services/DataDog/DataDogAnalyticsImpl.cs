/*
 * Passes the signed-in user's uuid, full name and primary email to the Datadog SDK, with an empty
 * dictionary for extra info.
 */
using SydaNia;
using Foundation;
using LanvaNix.Extensions;
using LanvaNix.Services.Analytics;
using LanvaNix.Services.Auth.Models;

namespace LanvaNix.Services.DataDog
{
    public class DataDogAnalyticsImpl : IDataDogAnalytics
    {
        public void SetUserInfo(OAuthUser userInfo)
        {
            // The null-conditional calls mean a null user sends null id, name and email rather
            // than throwing.
            var viewerId = userInfo?.Uuid;
            var name = userInfo?.GetFullName();
            var email = userInfo?.GetPrimaryEmailAddress();

            DDDatadog.SetUserInfoWithId(viewerId, name, email, new NSDictionary<NSString, NSObject>());
        }

        public void Log(AnalyticsEvent analyticsEvent)
        {
        }
    }
}
