/*
 * Builds and drives the settings screen as a list of titled groups of setting rows, rebuilding the
 * whole list each time the page loads. GenerateSettingsItemsAsync picks which groups appear based
 * on whether the user is signed in and whether developer mode has been unlocked, and LoadPageAsync
 * publishes the result on the main thread. Row taps either write device preferences, update
 * server-side user preferences through the authentication service, or resolve a web link and
 * navigate to a web view. Logout, a reload message and unlocking developer mode all cause the list
 * to be rebuilt. The subscriptions made in the constructor are removed in Dispose.
 */
using AsyncAwaitBestPractices;
using Akavache;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Util;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Features.WebView;
using System.Collections.ObjectModel;
using LanvaNix.Common;
using LanvaNix.Features.Settings.Util;
using LanvaNix.Services.SolviTro;
using System.Reactive.Linq;
using LanvaNix.Services.Authentication;
using OSAppTheme = Microsoft.Maui.ApplicationModel.AppTheme;

namespace LanvaNix.Features.Settings;

public partial class SettingsViewModel : BaseViewModel,
                                         IRecipient<ReloadSettingsPageMessage>
{
    /// <summary>
    /// Holds the cached developer-mode password, which is written by EnableDevMode and read back by
    /// IsDeveloperModeEnabledAsync.
    /// </summary>
    protected readonly ISecureBlobCache SecureCache;
    /// <summary>
    /// Supplies the cookie-settings row's title and US-region icon, and decides whether a tap opens
    /// its preference center or the web fallback.
    /// </summary>
    protected readonly ISolviTroService SolviTroService;
    protected readonly Services.Authentication.AuthenticationService authenticationService;

    /// <summary>
    /// Replaced wholesale on each load rather than edited in place, so bindings see one collection
    /// change per reload.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<SettingItem> settingGroups;

    /// <summary>
    /// The getter reads the cached app theme rather than the live system theme, and the setter
    /// passes the requested value on to AppThemeUtil.
    /// </summary>
    protected bool IsDarkTheme
    {
        get => AppThemeUtil.GetCachedAppTheme() == OSAppTheme.Dark;
        set => AppThemeUtil.ToggleAppThemeTest(value);
    }

    public string AppVersionText
    {
        get
        {
            // A missing build string falls back to "0", which then fills the build slot of the
            // version text.
            var buildNumer = AppInfo.Current?.BuildString ?? "0";
            var appVersion = AppInfo.Current.VersionString;
            string yearText = string.Format(AppResourceManager["LoginPageRights"].ToString(), DateTime.Now.Year);
            string versionText = string.Format(AppResourceManager["LoginPageVersion"].ToString(), appVersion, buildNumer);
            // Returns two lines: the rights text formatted with the current year, then the version
            // text formatted with the version and build strings.
            return $"{yearText}\n{versionText}";
        }
    }

    public SettingsViewModel(ISecureBlobCache secureCache,
                             ISolviTroService solviTroService,
                             Services.Authentication.AuthenticationService authenticationService)
    {
        SecureCache = secureCache ?? throw new ArgumentNullException(nameof(secureCache));
        SolviTroService = solviTroService ?? throw new ArgumentNullException(nameof(solviTroService));
        this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));

        // Subscribed here and removed in Dispose so a successful logout can reset preferences and
        // rebuild this page.
        authenticationService.LogOutSuccess += AuthenticationServiceLogOutSuccess;

        // Registration is matched by UnregisterAll in Dispose.
        WeakReferenceMessenger.Default.Register<ReloadSettingsPageMessage>(this);
    }

    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // Load your data
        var list = await GenerateSettingsItemsAsync();

        // The list is built first and only the assignment and separator changes run on the main
        // thread, because they touch bound UI objects.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            SettingGroups = new ObservableCollection<SettingItem>(list);

            // This is a hack to remove the last separator within a section.
            foreach (var group in SettingGroups)
            {
                // Entries that are not groups, such as the sign-out row, are skipped; an empty
                // group yields null from LastOrDefault and is left unchanged.
                if (group is SettingItemGroup settingGroup)
                {
                    var settingItem = settingGroup.SettingItems.LastOrDefault();
                    if (settingItem != null)
                    {
                        settingItem.ShowSeparator = false;
                    }
                }
            }
        });
    }

    /// <summary>
    /// Signed in, the order is general, calendar, notifications, resources, legal, the optional
    /// developer group, then sign-out; signed out, only resources, legal and the optional developer
    /// group appear.
    /// </summary>
    protected virtual async Task<List<SettingItem>> GenerateSettingsItemsAsync()
    {
        var groups = new List<SettingItem>();

        var isAuth = await authenticationService.IsAuthenticatedAsync();
        if (isAuth)
        {
            groups.Add(await GenerateGeneralSettingsAsync());
            groups.Add(GenerateCalendarSettings());
            groups.Add(GenerateNotificationSettings());
        }

        groups.Add(GenerateGeneralResourceSettings(isAuth));
        groups.Add(GenerateLegalInformationSettings(isAuth));

        // The developer-mode check always runs, signed in or not, and a null result means no
        // developer group is added.
        var developerGroup = await ConfigureDeveloperModeAsync();
        if (developerGroup != null)
        {
            groups.Add(developerGroup);
        }

        if (isAuth)
        {
            groups.Add(new SignOutSettingItem());
        }

        return groups;
    }

    [RelayCommand]
    async Task LogOut()
    {
        // Nothing happens unless the user confirms the alert.
        if (await Alerts.DisplayActionAlertAsync(AppRes.AreYouSureYouWouldlikeToLogout))
        {
            await Shell.Current.Navigation.PopToRootAsync().ConfigureAwait(false); // this needs to be here as navigating to login will clear the navigation stack and navigating back may break the app. 
            // Logout is not awaited, so the command ends before logout completes; the follow-up
            // work happens in AuthenticationServiceLogOutSuccess when the service raises the
            // event.
            authenticationService.LogOutAsync().SafeFireAndForget();
        }
    }

    protected virtual void AuthenticationServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
    {
        // Restores the swipe-and-skip preference to enabled, so the calendar toggle shows on after
        // logging out.
        PreferencesExtensions.SwipeAndSkipBehaviorEnabled = true;
        // Requests a fresh load because the groups built by GenerateSettingsItemsAsync depend on
        // whether the user is signed in.
        SetNeedsPageLoad();
        ReportProblemHelper.ResetReportProblemUrl();
    }

    protected virtual async Task<SettingItemGroup> GenerateGeneralSettingsAsync()
    {
        return new SettingItemGroup()
        {
            Title = AppRes.General.ToUpper(),
            SettingItems = new ObservableCollection<GenericViewItem>()
            {
                new ToggleSettingItem()
                {
                    // Active is filled by awaiting the server preference while the group is built,
                    // so this group is only returned once that call completes.
                    Title = AppRes.ShowMyContactInformation,
                    Subtitle = AppRes.ShowMyContactInformationDescription,
                    Active = await IsShowMyContactEnabledAsync(),
                    ValueChangedAction = async x => await UpdateShowMyContactAsync(x),
                }
            }
        };
    }

    protected virtual SettingItemGroup GenerateCalendarSettings()
    {
        return new SettingItemGroup()
        {
            Title = AppRes.SettingsCalendar.ToUpper(),
            SettingItems = new ObservableCollection<GenericViewItem>()
            {
                new ToggleSettingItem()
                {
                    // Each toggle starts from the stored preference, and its handler writes the
                    // new value back to the same preference.
                    Title = AppRes.SettingsSwipeAndRefreshTitle,
                    Subtitle = AppRes.SettingsSwipeAndRefreshDescription,
                    Active = PreferencesExtensions.SwipeAndSkipBehaviorEnabled,
                    ValueChangedAction = OnSwipeAndSkipSettingChanged,
                },
                new ToggleSettingItem()
                {
                    Title = AppRes.SettingsLocalTimeTitle,
                    Subtitle = AppRes.SettingsLocalTimeDescription,
                    Active = PreferencesExtensions.ShowDateTimeInDeviceLocalTimeZone,
                    ValueChangedAction = OnShowLocalTimeZoneChanged,
                }
            }
        };
    }

    protected virtual SettingItemGroup GenerateNotificationSettings()
    {
        return new SettingItemGroup()
        {
            Title = AppRes.Notifications.ToUpper(),
            SettingItems = new ObservableCollection<GenericViewItem>()
            {
                new SimpleSettingItem()
                {
                    // The last row turns its separator off directly, as well as LoadPageAsync
                    // clearing it.
                    Title = AppRes.Teams,
                    TapCommand = new AsyncLockedCommand(OpenTeamNotifications)
                },
                new SimpleSettingItem()
                {
                    ShowSeparator = false,
                    Title = AppRes.Marketing,
                    TapCommand = new AsyncLockedCommand(OpenGeneralNotifications)
                }
            }
        };
    }

    protected virtual SettingItemGroup GenerateGeneralResourceSettings(bool isAuth)
    {
        var group = new SettingItemGroup()
        {
            Title = AppRes.Res.ToUpper(),
            SettingItems = new ObservableCollection<GenericViewItem>()
            {
                new SimpleSettingItem()
                {
                    // Sharing runs synchronously through a plain RelayCommand, while the web-link
                    // rows use AsyncLockedCommand.
                    Title = AppRes.ShareApp,
                    TapCommand = new RelayCommand(() => ShareUtil.ShareText(AppRes.ShareAppMessage))
                },
                new SimpleSettingItem()
                {
                    Title = AppRes.HelpCenter,
                    TapCommand = new AsyncLockedCommand(() => OpenWebView(AppRes.HelpCenter, WebLinkType.HelpCenter))
                }
            }
        };

        // Report a problem is appended last, and only for signed-in users.
        if (isAuth)
        {
            group.SettingItems.Add(new SimpleSettingItem()
            {
                ShowSeparator = false,
                Title = AppRes.ReportAProblem,
                TapCommand = new AsyncLockedCommand(() => OpenWebView(AppRes.ReportAProblem, WebLinkType.ReportProblem))
            });
        }

        return group;
    }

    protected virtual SettingItemGroup GenerateLegalInformationSettings(bool isAuth)
    {
        var group = new SettingItemGroup()
        {
            Title = AppRes.LegalInformation.ToUpper(),
            SettingItems = new ObservableCollection<GenericViewItem>()
            {
                new SimpleSettingItem()
                {
                    // Because ?? binds tighter than ?:, the icon size reads as (IsUsRegion ??
                    // false) ? 24 : 0; in the US region the icon is shown at 24 by 24, otherwise
                    // it is hidden at 0 by 0, and a null service counts as not US.
                    Title = AppRes.AdChoices,
                    TapCommand = new AsyncLockedCommand(() => OpenWebView(AppRes.AdChoices, WebLinkType.AdChoices))
                },
                new SimpleSettingItem()
                {
                    Title = AppRes.PrivacyPolicy,
                    TapCommand = new AsyncLockedCommand(() => OpenWebView(AppRes.PrivacyPolicy, WebLinkType.PrivacyPolicy))
                },
                new SimpleSettingItem()
                {
                    Title = SolviTroService?.CookieSettingButtonText,
                    ShowLabelIcon = SolviTroService?.IsUsRegion ?? false,
                    LabelIconSource = ImageResourceManager.PrivacyIcon,
                    LabelIconHeight = SolviTroService?.IsUsRegion ?? false ? 24 : 0,
                    LabelIconWidth = SolviTroService?.IsUsRegion ?? false ? 24 : 0,
                    TapCommand = new AsyncLockedCommand(OnSolviTroServiceTapped)
                },
                new SimpleSettingItem()
                {
                    Title = AppRes.CANotice,
                    TapCommand = new AsyncLockedCommand(() => OpenWebView(AppRes.CANotice, WebLinkType.CANotice))
                },

                new SimpleSettingItem()
                {
                    Title = AppRes.TermsOfUse,
                    TapCommand = new AsyncLockedCommand(() => OpenWebView(AppRes.TermsOfUse, WebLinkType.TermsOfUse))
                }
            }
        };

        // Request account deletion is appended after Terms of Use, and only for signed-in users.
        if (isAuth)
        {
            group.SettingItems.Add(new SimpleSettingItem()
            {
                ShowSeparator = false,
                Title = AppRes.RequestAccountDeletion,
                TapCommand = new AsyncLockedCommand(() => OpenWebView(AppRes.RequestAccountDeletion, WebLinkType.RequestAccountDeletion))
            });
        }

        return group;
    }

    async Task OnSolviTroServiceTapped()
    {
        // The preference center opens only when initialization reported success; any other status,
        // or a null service, falls back to the privacy-choices web page.
        if(SolviTroService?.SolviTroInitializationResult == SolviTroInitializationStatus.Success)
        {
            SolviTroService?.ShowPreferenceCenter();
        }
        else
        {
            await OpenWebView(AppRes.YourPrivacyChoices, WebLinkType.YourPrivacyChoices);
        }
    }

    protected virtual void OnSwipeAndSkipSettingChanged(bool isEnabled)
    {
        PreferencesExtensions.SwipeAndSkipBehaviorEnabled = isEnabled;
    }

    protected virtual void OnShowLocalTimeZoneChanged(bool isEnabled)
    {
        PreferencesExtensions.ShowDateTimeInDeviceLocalTimeZone = isEnabled;
        // Listeners receive TimeZoneInfo.Local when the toggle is on and TimeZoneInfo.Utc when it
        // is off.
        WeakReferenceMessenger.Default.Send(new TimeZoneChangedMessage(isEnabled ? TimeZoneInfo.Local : TimeZoneInfo.Utc));
    }

    protected virtual async Task<bool> IsShowMyContactEnabledAsync()
    {
        var preferences = await authenticationService.GetUserPreferencesAsync();
        // The key is matched ignoring case; if no preferences come back or the key is absent, the
        // result is false.
        var pref = preferences?.FirstOrDefault(x => x.Key.EqualsIgnoreCase("show_contact_information"));
        return pref?.Value ?? false;
    }

    protected virtual async Task UpdateShowMyContactAsync(bool showMyContact)
    {
        // bool.ToString yields "True" or "False", which is lowercased to "true" or "false" before
        // being sent.
        var updateRequest = new Services.Models.UserPreferenceRequest()
        {
            Key = "show_contact_information",
            Value = showMyContact.ToString().ToLower()
        };
        await authenticationService.UpdateUserPreferencesAsync(updateRequest);
    }

    protected virtual async Task<SettingItemGroup> ConfigureDeveloperModeAsync()
    {
        // Returns null when developer mode is locked, and GenerateSettingsItemsAsync leaves the
        // group out in that case.
        var isDeveloperModeEnabled = await IsDeveloperModeEnabledAsync();
        // This delay sits on every page load, signed in or not, because GenerateSettingsItemsAsync
        // always awaits this method.
        await Task.Delay(1000); // This is needed because on some instances the page is not fully loaded

        if (isDeveloperModeEnabled)
        {
            return new SettingItemGroup()
            {
                Title = AppRes.DeveloperMode.ToUpper(),
                SettingItems = new ObservableCollection<GenericViewItem>()
                {
                    new SimpleSettingItem()
                    {
                        ShowSeparator = false,
                        Title = AppRes.DeveloperMode,
                        TapCommand = new AsyncRelayCommand(() => Navigation.NavigateToAsync(Routes.Instance.DeveloperMode))
                    }
                }
            };
        }

        return null;
    }

    protected virtual async Task<bool> IsDeveloperModeEnabledAsync()
    {
        // If the key is absent, an empty string is created and stored; the mode counts as enabled
        // only when the cached value equals the remote-config password.
        var value = await SecureCache.GetOrCreateObject("CacheDeveloperModePasswordKey", () => string.Empty);
        return string.Equals(value, RemoteConfig.DeveloperModePassword);
    }

    async Task OpenWebView(string title, WebLinkType webLink)
    {
        // Set inside the loading-wrapped lambda; it stays null if the link yields no URL, and then
        // no navigation happens.
        string webUrl = null;

        await ExecuteTaskWithLoadingAsync(async () =>
        {
            webUrl = await webLink.GetUrl();
        });

        if (webUrl == null)
        {
            return;
        }

        await Navigation.NavigateToAsync(Routes.Instance.Webview, WebViewQueryProperty.Create(new WebViewItem()
        {
            Title = title,
            Url = webUrl,
        }));
    }

    Task OpenTeamNotifications()
    {
        return Navigation.NavigateToAsync(Routes.Instance.SettingsTeamNotifications);
    }

    Task OpenGeneralNotifications()
    {
        return Navigation.NavigateToAsync(Routes.Instance.SettingsGeneralNotifications);
    }

    [RelayCommand]
    protected virtual async Task EnableDevMode()
    {
        // Invoke an alert allowing the user to enter a password
        var password = await Shell.Current
                          .DisplayPromptAsync(AppRes.EnterPassword, AppRes.PasswordEntryLabel, AppRes.OK, AppRes.Cancel, AppRes.PasswordEntryLabel);

        // A null result means the prompt was dismissed; text equal to the Cancel label is treated
        // the same way.
        if (password == null || string.Equals(password, AppRes.Cancel)) return;

        // Password is invalid
        if (!password.Equals(RemoteConfig.Current.DeveloperModePassword, StringComparison.CurrentCulture))
        {
            await Shell.Current.DisplayAlert(AppRes.LoginPasswordEntryErrorMessage, "Please try again", AppRes.OK);
            return;
        }

        // Password is valid, cache the password for future use
        await SecureCache.InsertObject("CacheDeveloperModePasswordKey", password);

        // The cached password is what IsDeveloperModeEnabledAsync reads on the next load, so
        // reloading here lets the developer group be built.
        ReloadPage();
    }

    protected static void StillInDevelopment()
    {
        Alerts.DisplayAlert(AppRes.StillInDevelopment);
    }

    /// <summary>
    /// The message content is not used; any ReloadSettingsPageMessage just triggers a reload.
    /// </summary>
    public virtual void Receive(ReloadSettingsPageMessage updatedPersona)
    {
        ReloadPage();
    }

    protected override void Dispose(bool disposing)
    {
        // Undoes both subscriptions made in the constructor so neither the service nor the
        // messenger keeps calling into a disposed view model.
        authenticationService.LogOutSuccess -= AuthenticationServiceLogOutSuccess;
        WeakReferenceMessenger.Default.UnregisterAll(this);

        base.Dispose(disposing);
    }
}
