/*
 * Sends each analytics call to DataDog first and then to Firebase, so one IAnalytics call reaches
 * both backends.
 */
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.DataDog;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Analytics;

public class AnalyticsImpl : IAnalytics
{
    private readonly IDataDogAnalytics _dataDogAnalytics;
    private readonly IFirebaseAnalytics _firebaseAnalytics;

    public AnalyticsImpl(IDataDogAnalytics dataDogAnalytics, IFirebaseAnalytics firebaseAnalytics)
    {
        // Both backends are required, so a missing one fails here when the object is built.
        ArgumentNullException.ThrowIfNull(dataDogAnalytics, nameof(dataDogAnalytics));
        ArgumentNullException.ThrowIfNull(firebaseAnalytics, nameof(firebaseAnalytics));

        _dataDogAnalytics = dataDogAnalytics;
        _firebaseAnalytics = firebaseAnalytics;
    }

    public void SetUserInfo(OAuthUser userInfo)
    {
        _dataDogAnalytics.SetUserInfo(userInfo);
        _firebaseAnalytics.SetUserInfo(userInfo);
    }
    
    public void Log(AnalyticsEvent analyticsEvent)
    {
        // If the DataDog call throws, the Firebase call below is skipped for this event.
        _dataDogAnalytics.Log(analyticsEvent);
        _firebaseAnalytics.Log(analyticsEvent);
    }
}
