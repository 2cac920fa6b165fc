/*
 * Reports every push notification message as requiring an authenticated user before it is handled.
 */
using LanvaNix.Services.Notifications.Messages;

namespace LanvaNix.Features.AppMessaging;

public static class PushMessageExtensions
{
    public static bool NeedsAuthentication(this PushNotificationMessage notification)
    {
        // Authentication presently assumed
        return true;
    }
}
