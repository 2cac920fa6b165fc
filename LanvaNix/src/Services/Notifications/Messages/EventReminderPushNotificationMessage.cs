/*
 * Message class chosen for event_attendee_remind pushes; it adds nothing to its event base.
 */
namespace LanvaNix.Services.Notifications.Messages
{
    public class EventReminderPushNotificationMessage : EventRelatedPushNotificationMessage
    {
    }
}
