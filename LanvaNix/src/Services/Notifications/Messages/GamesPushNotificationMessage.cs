/*
 * Message class for games_create and games_update pushes, treated as event-related messages.
 */
namespace LanvaNix.Services.Notifications.Messages
{
    public class GamesPushNotificationMessage : EventRelatedPushNotificationMessage
    {
    }
}
