/*
 * iOS application delegate that starts the MAUI app. During launch it sets up Firebase with
 * Crashlytics, Datadog logging and RUM, push token registration and Google Mobile Ads, then hands
 * off to the base launch. Universal-link and URL-open callbacks go to AppLinkHelper, and the APNs
 * device-token callback goes to the push token service resolved through Locator. Each setup step
 * is a virtual method, so a subclass can replace any one of them.
 */
using Foundation;
using UIKit;
using Microsoft.Extensions.DependencyInjection;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Firebase.DynamicLinks;
using FirebaseAdapter = Firebase.Core.App;
using LanvaNix.Library.Application;
using SydaNia;
using LanvaNix.Services.AppLinks.Models;
using Google.MobileAds;
using UIKit;
using Foundation;
using LanvaNix.Services.Notifications;

namespace LanvaNix;
[Register("AppDelegate")]
public class AppDelegate : MauiUIApplicationDelegate
{
    protected virtual void InitializeMobileAds()
    {
        // Start runs asynchronously and calls CompletionHandler with the adapter status when it
        // finishes. That handler is empty, so the status is never inspected.
        MobileAds.SharedInstance.Start(CompletionHandler);
    }

    protected virtual void CompletionHandler(InitializationStatus status)
    {
    }

    /// <summary>
    /// The returned flag tells iOS whether the universal link was consumed. It is either the direct
    /// app-link result or the Firebase dynamic-link result.
    /// </summary>
    public override bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler)
     => AppLinkHelper.ContinueUserActivity(userActivity);

    /// <summary>
    /// A null url makes AppLinkHelper return false, but only after it has already set the
    /// launched-from-app-link flag.
    /// </summary>
    public override bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options)
        => AppLinkHelper.OpenUrl(url);

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();

    public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
    {
        // Firebase must be configured before the Crashlytics and DynamicLinks calls below, because
        // they rely on the default Firebase app.
        FirebaseAdapter.Configure();
        Firebase.Crashlytics.Crashlytics.SharedInstance.Init();
        Firebase.Crashlytics.Crashlytics.SharedInstance.SetCrashlyticsCollectionEnabled(true);
        // With collection enabled, this uploads crash reports left over from earlier runs.
        Firebase.Crashlytics.Crashlytics.SharedInstance.SendUnsentReports();
        DynamicLinks.PerformDiagnostics(null);
        InitializeDataDog();
        // Disconnect turns off MAUI's automatic scrolling of content when the on-screen keyboard
        // appears.
        Microsoft.Maui.Platform.KeyboardAutoManagerScroll.Disconnect();

        // Both of these run before base.FinishedLaunching, so they happen before the base launch
        // builds the MAUI app.
        InitializePushNotifications();
        InitializeMobileAds();

        // The base implementation calls CreateMauiApp and creates the app window.
        return base.FinishedLaunching(application, launchOptions);
    }
    protected virtual void InitializeDataDog()
    {
        // The Warn level limits the SDK's own console output to warnings and errors.
        DDDatadog.VerbosityLevel = DDSDKVerbosityLevel.Warn;
        var configuration = new DDConfiguration(clientToken: "YOUR_DATADOG_CLIENT_TOKEN", env: "production")
        {
            Service = "YOUR_DATADOG_APPLICATION_ID",
            Site = DDSite.Us1
        };
        var trackingConsent = DDTrackingConsent.Granted;
        // Consent is granted up front, so collected data is uploaded without waiting for any
        // consent step.
        DDDatadog.SetTrackingConsentWithConsent(DDTrackingConsent.Granted);
        DDDatadog.InitializeWithConfiguration(configuration, trackingConsent);
        // The default predicates record UIKit view controllers as RUM views and taps as RUM
        // actions. URL session tracking adds network requests as resources.
        var rumConfiguration = new DDRUMConfiguration("YOUR_DATADOG_APPLICATION_ID")
        {
            UiKitViewsPredicate = new DDDefaultUIKitRUMViewsPredicate(),
            UiKitActionsPredicate = new DDDefaultUIKitRUMActionsPredicate()
        };
        rumConfiguration.SetURLSessionTracking(new DDRUMURLSessionTracking());
        DDRUM.EnableWith(rumConfiguration);
        DDLogs.EnableWith(new DDLogsConfiguration());
    }

    /// <summary>
    /// The service is resolved from Locator on every access and is not cached.
    /// </summary>
    protected virtual IPushTokenService PushTokenService => Locator.GetService<IPushTokenService>();

    protected virtual void InitializePushNotifications()
    {
        PushTokenService.Initialize(UIApplication.SharedApplication);
    }

    /// <summary>
    /// Export maps this method to the Objective-C selector, so UIKit delivers the APNs token here.
    /// The null-conditional call skips delivery if the service does not resolve.
    /// </summary>
    [Export("application:didRegisterForRemoteNotificationsWithDeviceToken:")]
    public virtual void RegisteredForRemoteNotifications(UIApplication application, NSData deviceToken)
    {
        PushTokenService?.RegisteredForRemoteNotifications(application, deviceToken);
    }

    /// <summary>
    /// The static constructor reads each AdSizeCons member, and Preserve keeps these references, so
    /// the ad-size constants survive linking.
    /// </summary>
    [Preserve(AllMembers = true)]
    public static class AdSizeConsPreserve
    {
        static AdSizeConsPreserve()
        {
            // https://github.com/xamarin/GoogleAdsMobileiOSBindingDemoWithAdMobAPSAndInMobi/issues/12#issuecomment-998219234
            _ = AdSizeCons.Banner;
            _ = AdSizeCons.FullBanner;
            _ = AdSizeCons.Leaderboard;
            _ = AdSizeCons.MediumRectangle;
        }
    }
}
