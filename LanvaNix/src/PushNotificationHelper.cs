/*
 * Hands a decoded push payload to IPushMessageService and returns whether the service handled it.
 * A null payload returns false without resolving the service. The raw native data is passed along
 * unchanged for the service to use.
 */
using Foundation;
using LanvaNix.Platforms.iOS.Extensions;
using LanvaNix.Services;
using LanvaNix.Services.Notifications;
using LanvaNix.Services.Notifications.Messages;

namespace LanvaNix;
public static class PushNotificationHelper
{
    public static bool HandlePushMessage(Dictionary<object, object>? messagePayload, object? rawData = null)
    {
        if (messagePayload is null)
        {
            return false;
        }

        PushNotificationMessage pushNotificationMessage;

        var pushMessageService = Locator.GetService<IPushMessageService>();
        if (pushMessageService.TryHandlePushMessage(messagePayload, rawData, out pushNotificationMessage))
        {
            return true;
        }

        return false;
    }
}
