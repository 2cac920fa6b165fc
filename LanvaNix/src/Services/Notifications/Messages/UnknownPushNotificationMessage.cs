/*
 * Fallback class for any push whose type key matches no known case; it holds only the base fields.
 */
namespace LanvaNix.Services.Notifications.Messages
{
    public class UnknownPushNotificationMessage : PushNotificationMessage
    {
    }
}
