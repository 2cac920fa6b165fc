/*
 * Message class for user_favorite_team_create and user_favorite_team_delete pushes; it carries
 * only the team id and base fields.
 */
namespace LanvaNix.Services.Notifications.Messages
{
    public class FavoritesPushNotificationMessage : TeamPushNotificationMessage
    {
    }
}
