namespace LanvaNix.Services.Notifications.Messages
{
    /// <summary>
    /// Message class for videos_create pushes; all its fields come from the media base.
    /// </summary>
    public class VideoPushNotificationMessage : MediaPushNotificationMessage
    {
    }
}
