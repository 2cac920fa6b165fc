/*
 * Message class for photos_create pushes; all its fields come from the media base.
 */
namespace LanvaNix.Services.Notifications.Messages
{
    public class PhotoPushNotificationMessage : MediaPushNotificationMessage
    {
    }
}
