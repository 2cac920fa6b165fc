/*
 * Row model for one marketing preference toggle: Title and Description read through to the wrapped
 * preference, and each change of IsToggled invokes the PreferenceValueChanged callback that the
 * owning view model sets.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Settings;

namespace LanvaNix.Features.Settings;

public partial class MarketingNotificationPreferenceItem : ViewItem<MarketingNotificationPreference>
{
   [ObservableProperty]
   public bool isEnabled;

   [ObservableProperty]
   public bool isToggled;

   public bool ShowSeparator { get; set; } = true;

   public string Title => Value?.Title;

   public string Description => Value?.Subtitle;

   public Action PreferenceValueChanged { get; set; }

   /// <summary>
   /// Changes made in code also trigger the callback once it is assigned.
   /// </summary>
   partial void OnIsToggledChanged(bool value)
   {
      PreferenceValueChanged?.Invoke();
   }
}

public class NotificationsDisabledItem : ViewItem
{
}
