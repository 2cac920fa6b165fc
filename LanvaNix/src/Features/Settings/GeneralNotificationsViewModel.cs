/*
 * Loads the marketing notification preferences into toggle rows, enables or disables every row
 * according to whether push notifications are on, queues each toggle change, and commits the
 * queued changes when the page disappears. LoadPageAsync builds the rows through
 * CreateMarketingNotificationPreferenceItem, which wires each row's callback to
 * OnMarketingNotificationPreferenceChanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.ViewModels;
using LanvaNix.Services.Notifications;
using LanvaNix.Services.Settings;
using System.Collections.ObjectModel;

namespace LanvaNix.Features.Settings;

public partial class GeneralNotificationsViewModel : BaseViewModel
{
   protected readonly IPushTokenService pushTokenService;
   protected readonly MarketingSettingsService settingsService;

   [ObservableProperty]
   private ObservableCollection<ViewItem> items = default!;

   public GeneralNotificationsViewModel(IPushTokenService pushTokenService, MarketingSettingsService settingsService)
   {
      ArgumentNullException.ThrowIfNull(pushTokenService);
      ArgumentNullException.ThrowIfNull(settingsService);

      this.pushTokenService = pushTokenService;
      this.settingsService = settingsService;
   }

   public override void OnPageDisappearing()
   {
      base.OnPageDisappearing();
      settingsService.CommitMarketingPreferencesUpdates();
   }

   protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
   {
      var notificationsEnabled = await pushTokenService.GetNotificationsEnabledAsync();
      // A null result from the settings service becomes an empty list, so the page shows no rows
      // instead of failing.
      var preferenceItems = (await settingsService.GetMarketingNotificationPreferencesAsync())
          ?.Select(CreateMarketingNotificationPreferenceItem)
          .ToList() ?? [];

      // Rows mirror the device-level notification setting, so when notifications are off they are
      // still listed but cannot be toggled.
      preferenceItems.ForEach(x => x.IsEnabled = notificationsEnabled);
      var last = preferenceItems.LastOrDefault();
      if( last != null )
      {
         // Only the final row hides its separator, and an empty list skips this step.
         last.ShowSeparator = false;
      }

      // The bound collection is replaced on the main thread because the load may finish on a
      // background thread.
      MainThread.BeginInvokeOnMainThread(() =>
      {
         Items?.Clear();
         Items = new(preferenceItems);
      });
   }

   protected MarketingNotificationPreferenceItem CreateMarketingNotificationPreferenceItem(MarketingNotificationPreference preference)
   {
      var viewItem = new MarketingNotificationPreferenceItem
      {
         Value = preference,
         IsEnabled = true,
         IsToggled = preference.DefaultValue
      };

      // The callback is assigned after the initializer, so setting IsToggled from DefaultValue
      // there does not queue an update.
      viewItem.PreferenceValueChanged = () => OnMarketingNotificationPreferenceChanged(viewItem);
      
      return viewItem;
   }

   protected virtual void OnMarketingNotificationPreferenceChanged(MarketingNotificationPreferenceItem item)
   {
      if( item?.Value != null )
      {
         var inputPreference = item.Value;
         // The new toggle state is stored as DefaultValue and only queued here; it is sent when
         // OnPageDisappearing commits.
         inputPreference.DefaultValue = item.IsToggled;
         settingsService.QueueMarketingPreferenceUpdate(inputPreference);
      }
   }
}
