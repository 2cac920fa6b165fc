/*
 * Chat push message for a newly added channel; adds no fields.
 */
namespace LanvaNix.Services.Notifications.Messages;

public class ChannelAddedPushNotificationMessage : ChatPushNotificationMessage
{
}
