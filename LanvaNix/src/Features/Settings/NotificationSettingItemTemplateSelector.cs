/*
 * Picks the row template for the notification settings list by the item's runtime type, using one
 * of three assignable templates and passing any other item to the base selector.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common;

namespace LanvaNix.Features.Settings;

public class NotificationSettingItemTemplateSelector : BaseDataTemplateSelector
{
    public DataTemplate NotificationsDisabledTemplate { get; set; }
    public DataTemplate TeamNotificationsToggleTemplate { get; set; }
    public DataTemplate TeamNotificationSettingTemplate { get; set; }

    /// <summary>
    /// The first matching type pattern wins, and a subclass of a listed item type also gets that
    /// type's template.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
    {
        NotificationsDisabledItem => NotificationsDisabledTemplate,
        TeamNotificationsToggleItem => TeamNotificationsToggleTemplate,
        TeamNotificationSettingItem => TeamNotificationSettingTemplate,
        _ => base.OnSelectTemplate(item, container)
    };
}
