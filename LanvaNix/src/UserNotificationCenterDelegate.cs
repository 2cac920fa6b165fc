/*
 * Notification-center delegate that lets notifications appear while the app is in the foreground
 * and forwards tapped notifications to PushNotificationHelper.
 */
using System;
using Foundation;
using LanvaNix.Platforms.iOS.Extensions;
using LanvaNix.Services.Notifications;
using UIKit;
using UserNotifications;

namespace LanvaNix;
public class UserNotificationCenterDelegate : UNUserNotificationCenterDelegate
{
    protected virtual IPushTokenService PushTokenService => Services.Locator.GetService<IPushTokenService>();

    protected virtual Services.Salesforce.IQuanenoService QuanenoService => Services.Locator.GetService<Services.Salesforce.IQuanenoService>();
    public override void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
    {
        // Required delegate so notification will come as a banner even if application is in the foreground
        completionHandler(
            UNNotificationPresentationOptions.Banner
            | UNNotificationPresentationOptions.List
            | UNNotificationPresentationOptions.Sound);
    }

    public override void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
    {
        var rawData = response.Notification.Request.Content.UserInfo;
        // FromNative converts the native UserInfo dictionary. The as cast yields null if the
        // result is not a Dictionary<object, object>, and the helper then returns false.
        var payload = rawData.FromNative() as Dictionary<object, object>;
        PushNotificationHelper.HandlePushMessage(payload, rawData);
        // The completion handler is called whether or not the message was handled.
        completionHandler();
    }
}
