/*
 * Decides at app launch whether to show a cached launch ad, and stores new ads received from an ad
 * view. The constructor starts a background read of the last stored ad into cachedAdEvent.
 * ShouldShowAd checks its gates in this order: launch source, first run, remote config switch,
 * minimum app version, then the optional interval. When all of them pass, it records the show time
 * and clears the new-ad flag. CacheReceivedAdViewEventAsync writes the received ad and sets that
 * flag when its image differs from the loaded one, and LaunchAdFinished moves the app to the start
 * page.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Reactive.Linq;
using Akavache;
using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Application;
using LanvaNix.Pages.Main;
using LanvaNix.Resources;
using Microsoft.Maui.Storage;
using Color = Microsoft.Maui.Graphics.Color;
using AsyncAwaitBestPractices;
using static LanvaNix.ExtensionMethods.ExceptionExtensions;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using DevExpress.Maui.Core;

namespace LanvaNix.Services
{
    public partial class LaunchAdService
    {
        private readonly StateManager stateManager;
        private readonly Akavache.ISecureBlobCache secureCache;

        /// <summary>
        /// Assigned only by LoadAdAsync, so it stays null until that read completes, and stays null
        /// when nothing is cached.
        /// </summary>
        public AdEvent cachedAdEvent;


        public LaunchAdService(StateManager stateManager, Akavache.ISecureBlobCache secureCache)
        {
            this.stateManager = stateManager ?? throw new ArgumentNullException(nameof(stateManager));
            this.secureCache = secureCache ?? throw new ArgumentNullException(nameof(secureCache));

            // Not awaited: the constructor returns before the cache read ends, so callers may
            // still see cachedAdEvent as null.
            LoadAdAsync().SafeFireAndForget();
        }
        private async Task LoadAdAsync()
        {
            try
            {
                // makes sure newtonsoft json is loaded for the next method to work
                Newtonsoft.Json.JsonConvert.DeserializeObject<AdEvent>("{}");

                // A missing key or any read error ends in the empty catch, leaving cachedAdEvent
                // unchanged.
                cachedAdEvent = await secureCache.GetObject<AdEvent>("CachedLaunchAdEventKey");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when every gate passes, and that path also writes two cache entries,
        /// so each true result counts as a shown ad for the next call.
        /// </summary>
        public virtual async Task<bool> ShouldShowAd()
        {
            if (IsLaunchedFromAppLinkOrNotification())
            {
                return false;
            }

            // DateTime.MinValue means no time was ever stored, which marks the first launch.
            var lastSavedTime = await secureCache.GetOrCreateObject("CacheLastShownLaunchAdDateTimeKey", () => DateTime.MinValue); // Provide a default value if the key is not found

            // With a 24 hour interval, a first launch at 10:00 stores 10:00 of the day before; a
            // launch at 11:00 the same day then sees 25 hours elapsed and passes.
            if (lastSavedTime == DateTime.MinValue)
            {
                // if this is the first time, then we don't want to show the ad, and then it will be shown the day after
                await secureCache.InsertObject("CacheLastShownLaunchAdDateTimeKey", DateTime.Now.AddDays(-1));
                return false;
            }

            var remoteConfig = RemoteConfig.Current;

            // RemoteConfig.Current is filled by RemoteConfigService; a null config or a disabled
            // switch means no ad.
            if (remoteConfig == null || !remoteConfig.LaunchAdEnabled)
            {
                return false;
            }

            var isAppVersionSupported = IsAppVersionSupported(remoteConfig.LaunchAdMinAppSupportedVersion);

            if (!isAppVersionSupported)
            {
                return false;
            }

            // With the interval switch off, no time check runs, so every launch that passes the
            // earlier gates shows the ad.
            if (remoteConfig.LaunchAdIntervalEnabled)
            {
                // A new ad skips the interval check. The flag is cleared when the ad is shown,
                // so later launches use the interval again.
                var isNewAddAvailable = await secureCache.GetOrCreateObject("HasNewCachedLaunchAdEventKey", () => false); // Provide a default value if the key is not found
                if (!isNewAddAvailable)
                {
                    var intervalHasPassed = HasTimeIntervalPassed(lastSavedTime, remoteConfig.LaunchAdIntervalInHours);

                    if (!intervalHasPassed)
                    {
                        return false;
                    }
                }
            }


            // Stored as local time, which HasTimeIntervalPassed converts to UTC; the next launch
            // measures elapsed time from this value.
            await secureCache.InsertObject("CacheLastShownLaunchAdDateTimeKey", DateTime.Now);
            await secureCache.InsertObject("HasNewCachedLaunchAdEventKey", false);

            return true;
        }
        protected virtual bool IsLaunchedFromAppLinkOrNotification()
        {
            var appFlags = stateManager.CurrentAppFlags;

            // Either flag alone is enough to suppress the ad.
            return appFlags.HasFlag(AppFlags.LaunchedFromAppLink) || appFlags.HasFlag(AppFlags.LaunchedFromNotification);
        }
        /// <summary>
        /// The local time stored by ShouldShowAd is converted to UTC before it is subtracted from
        /// the current UTC time.
        /// </summary>
        protected virtual bool HasTimeIntervalPassed(DateTime lastSavedTime, double timeInterval)
        {
            var currentTime = DateTime.Now.ToUniversalTime();

            // Get the difference in milliseconds between the two dates
            var differenceInMilliseconds = (currentTime - lastSavedTime.ToUniversalTime()).TotalMilliseconds;

            // Convert the interval from hours to milliseconds
            var timeIntervalInMilliseconds = timeInterval >= 0 ? timeInterval * 60 * 60 * 1000 : 24 * 60 * 60 * 1000;

            // A negative interval has been replaced by 24 hours. For 6 hours the limit is
            // 21,600,000 ms, and the comparison is strict, so exactly 6 hours elapsed does not
            // pass. An interval of 0 passes once any time has elapsed.
            return timeIntervalInMilliseconds < differenceInMilliseconds;
        }

        /// <summary>
        /// Both versions must match VersionPatternRegex before parsing. Version compares parts
        /// numerically, so 2.10 counts as newer than 2.3. Strings the regex accepts but Version
        /// rejects, such as a single number like 5 or a trailing *, throw and return false from the
        /// catch.
        /// </summary>
        protected virtual bool IsAppVersionSupported(string minimumSupportedVersion)
        {
            // A missing AppInfo gives an empty string, which fails the regex check and returns
            // false.
            var currentAppVersionString = AppInfo.Current?.VersionString ?? string.Empty;


            var isCurrentAppValidVersion = IsValidAppVersion(currentAppVersionString);
            var isMinAppValidVersion = IsValidAppVersion(minimumSupportedVersion);

            if (!isCurrentAppValidVersion || !isMinAppValidVersion)
            {
                return false;
            }

            try
            {
                var minimumVersion = new Version(minimumSupportedVersion);
                var appVersion = new Version(currentAppVersionString);

                return appVersion >= minimumVersion;
            }
            catch
            {
                return false;
            }

        }
        [GeneratedRegex(@"^(\d+\.)?(\d+\.)?(\*|\d+)$")]
        private static partial Regex VersionPatternRegex();
        private static bool IsValidAppVersion(string version)
        {
            return !string.IsNullOrWhiteSpace(version) && VersionPatternRegex().IsMatch(version);
        }
        /// <summary>
        /// Hands control on by setting the app state to the start page.
        /// </summary>
        public void LaunchAdFinished()
        {
            stateManager.SetAppState(AppState.ShowStartPage);
        }

        /// <summary>
        /// The name is used only in log output. A JSON null yields no ad and is logged instead of
        /// cached.
        /// </summary>
        public async Task CacheReceivedAdViewEventAsync(string name, string eventInfo)
        {

            try
            {
                try
                {
                    var adEvent = GetAdEvent(eventInfo);

                    if (adEvent is {})
                    {
                        // The case-insensitive image comparison is negated, so a changed image
                        // sets the flag that lets ShouldShowAd skip the interval check until the
                        // ad is shown.
                        var hasNewCachedAdEvent = !(cachedAdEvent?.Image).EqualsIgnoreCase(adEvent?.Image);

                        await secureCache.InsertObject("CachedLaunchAdEventKey", adEvent);
                        await secureCache.InsertObject("HasNewCachedLaunchAdEventKey", hasNewCachedAdEvent);
                    }
                    else
                    {
                        // Handle the case where deserialization failed
                        Console.WriteLine("Failed to deserialize AdEvent for: " + name);
                    }
                }
                catch (Newtonsoft.Json.JsonException ex)
                {
                    // Handle JSON deserialization errors
                    Console.WriteLine("Deserialization error for AdEvent: " + ex.Message);
                    ex.ReportNonFatalException();
                }

            }
            catch (Exception ex)
            {
                // Other failures are reported here and not rethrown.
                ex.ReportNonFatalException();
            }

        }

        /// <summary>
        /// System.Text.Json matches names case-sensitively by default, so only the exact
        /// JsonPropertyName keys bind. A null string or malformed JSON throws, and the JSON literal
        /// null returns null.
        /// </summary>
        public static AdEvent GetAdEvent(string eventInfo)
        {
            return System.Text.Json.JsonSerializer.Deserialize<AdEvent>(eventInfo);
        }
    }
}
