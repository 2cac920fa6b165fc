namespace LanvaNix.Services.Notifications.Messages
{
    /// <summary>
    /// A push message that is also handed the payload it was read from.
    /// </summary>
    public interface IRawPushNotificationMessage
    {
        dynamic RawData { get; set; }
    }
}
