/*
 * Builds a calendar subscription link and hands it to the chosen calendar app or the clipboard,
 * either for one team passed in by navigation or for the signed-in user. The static helper puts a
 * team into a navigation parameter dictionary under the same "TSTeam" key that the QueryProperty
 * attribute reads into Team. LoadPageAsync must run before the subscribe command, because it sets
 * isTeamCalendar from Team and that flag picks the query string. The user's persona is fetched
 * only when needed and kept in userPersona for later calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;

namespace LanvaNix.Features
{
    public static class CalendarSubscriptionQueryProperty
    {
        public static Dictionary<string, object> Create(TSTeam team)
        {
            // A null team gives null rather than an empty dictionary.
            if (team is null)
                return null;
            return new Dictionary<string, object>()
                { { "TSTeam", team } };


        }


    }

    [QueryProperty(nameof(Team), "TSTeam")]
    public partial class CalendarSubscriptionViewModel : BaseViewModel
    {
        [ObservableProperty]
        private string title;

        [ObservableProperty]
        private string deviceCalendarType;

        // Set from route. 
        public TSTeam Team { get; set; }
        public string Uuid { get; set; }
        protected bool isTeamCalendar;
        protected Persona userPersona;


        [RelayCommand]
        protected virtual void NavigateBack() => Navigation.NavigateBack();


        protected AuthenticationService authService => Locator.GetService<AuthenticationService>();

        protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            // The flag is fixed when the page loads, so a Team set after loading does not switch
            // modes until the next load.
            isTeamCalendar = Team != null;

            Title = isTeamCalendar ? string.Format(Resources.Strings.AppRes.SubscribeToTeamsCalendar, Team.Name) : Resources.Strings.AppRes.SubscribeToAllYourFavoriteTeams;
            DeviceCalendarType = Resources.Strings.AppRes.DeviceCalendar;
            DeviceCalendarType = Resources.Strings.AppRes.AppleCalendar;
            return Task.CompletedTask;
        }

        [RelayCommand]
        protected virtual async Task SubscribeToCalendarAsync(string selectedCalendar)
        {
            string baseUrl = "webcal://ical.lanvanix.com/v3/calendar/ical";
            // The v value is the current time in Unix milliseconds, so each generated link
            // differs. With no Team the id is empty, but the user branch below replaces this
            // string.
            string stringUrl = $"?team_ids={Team?.Id}&v={DateTime.Now.ToUnixTimestampMilliseconds()}";

            if (!isTeamCalendar)
            {
                // Reuses a persona held from an earlier call and fetches only when none has a
                // user.
                if (userPersona?.User is null)
                    userPersona = await authService.GetUserSelfPersonaAsync(false);

                stringUrl = $"?uuid={userPersona?.User?.Uuid}&v={DateTime.Now.ToUnixTimestampMilliseconds()}";
            }

            string fullUrl = baseUrl + stringUrl;

            // Check the selected calendar and perform the corresponding action
            switch (selectedCalendar)
            {
                case "Apple Calendar":
                    await Launcher.OpenAsync(fullUrl);
                    break;
                case "Device Calendar":
                    // Uses the https form of the same endpoint with the same query string instead
                    // of the webcal scheme.
                    await Launcher.OpenAsync("https://ical.lanvanix.com/v3/calendar/ical" + stringUrl);
                    break;
                case "Google Calendar":
                    // The whole webcal link becomes the cid parameter of the Google Calendar
                    // address.
                    fullUrl = "https://calendar.google.com/calendar/u/0/r?cid=" + fullUrl;
                    await Launcher.Default.OpenAsync(fullUrl);
                    break;
                case "Other Calendar":
                    await Clipboard.SetTextAsync(fullUrl);

                    await Toast.Make(Resources.Strings.AppRes.CopiedToClipboard,
                        CommunityToolkit.Maui.Core.ToastDuration.Short,
                        14).Show();
                    break;
                // Any unmatched name copies the link, just like "Other Calendar".
                default:
                    await Clipboard.SetTextAsync(fullUrl);

                    await Toast.Make(Resources.Strings.AppRes.CopiedToClipboard,
                        CommunityToolkit.Maui.Core.ToastDuration.Short,
                        14).Show();
                    break;
            }

            // The name is compared, ignoring case, against the localized resource, while the
            // switch above matches fixed English names exactly.
            if(!selectedCalendar.EqualsIgnoreCase(Resources.Strings.AppRes.OtherCalendar))
            {
                LanvaNix.Services.RateApp.ReviewApp.Instance.TryIncrementCriteriaCount("SubscribedTeam");
            }
        }
    }
}
