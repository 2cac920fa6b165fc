/*
 * Decides when to ask the user for an in-app store review. Each action increments a registered
 * ActionCriteria through TryIncrementCriteriaCount. When a criteria is met and the feature is
 * enabled, its execution type either starts the prompt right away or sets a preference flag that
 * TryShowInAppReview checks later. Showing the prompt clears all counts and flags and records the
 * time and app version. After that, IsRateAppEnabled blocks further prompts until the remote wait
 * time passes and the app version rises. Logout or a remote reset date wipes this saved state.
 */
using AsyncAwaitBestPractices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Services.RateApp
{
  public class RateAppService
  {
    protected readonly IPreferences preferences;
    protected readonly IPlatformAppRating appRatingService;
    protected readonly AuthenticationService authenticationService;

    /// <summary>
    /// Preference keys for the saved state. The three public ones are the flags a caller passes to
    /// TryShowInAppReview to show a deferred prompt.
    /// </summary>
    private const string RateAppLastReviewDateKey = "RateAppLastReviewDateKey";
    private const string RateAppVersionAppKey = "RateAppVersionAppKey";
    private const string RateAppPromptResetDateKey = "RateAppPromptResetDateKey";
    public const string RateAppShowInHomePageKey = "RateAppShowInHomePageKey";
    public const string RateAppShowOnDemandKey = "RateAppShowOnDemandKey";
    public const string RateAppShowOnResumedKey = "RateAppShowOnResumedKey";

    protected List<ActionCriteria> criteriaList;

    public RateAppService(IPreferences preferences, IPlatformAppRating appRatingService, AuthenticationService authenticationService)
    {
      this.preferences = preferences ?? throw new ArgumentNullException(nameof(preferences));
      this.appRatingService = appRatingService ?? throw new ArgumentNullException(nameof(appRatingService));
      this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));

      criteriaList = new List<ActionCriteria>();

      // Logging out clears counts, flags, the saved version and the last review time, so the next
      // user starts from zero.
      this.authenticationService.LogOutSuccess += AuthenticationServiceOnLogOutSuccess;
    }

    private void AuthenticationServiceOnLogOutSuccess(object sender, LogOutSuccessEventArgs e)
    {
      ClearAllSavedData();
    }

    public bool IsRateAppEnabled()
    {
      // The remote switch and the version gate are checked first, and either one failing disables
      // the feature whatever the review history.
      if (!RemoteConfig.Current.RateAppEnabled ||
        !CheckAppVersion())
      {
        return false;
      }

      // If nothing exists for Last Review Date, user hasn't reviewed and app is enabled
      var lastAppReview = preferences.Get(RateAppLastReviewDateKey, 0L);
      if (lastAppReview <= 0)
      {
        return true;
      }

      // Determines if the specified wait time has passed since the user
      // last reviewed the app.
      var dateTime = new DateTime(lastAppReview);
      // The stored value is UTC ticks written by DisableFeatureUntil. Example: a review at 10:00
      // UTC with a 48-hour wait enables the feature again from 10:00 two days later.
      return dateTime.AddHours(RemoteConfig.Current.RateAppWaitTimeInHours) <= DateTime.Now.ToUniversalTime();
    }

    /// <summary>
    /// Returns true only when both version strings exist, the current version is at least the
    /// remote minimum, and, if a version was saved at the last prompt, the current one is strictly
    /// above it. Any exception, such as an unparsable version, is reported and gives false.
    /// </summary>
    public bool CheckAppVersion()
    {
      try
      {
        var strCurrentAppVersion = AppInfo.Current.VersionString;
        if (string.IsNullOrEmpty(strCurrentAppVersion))
        {
          return false;
        }
        var appCurrentVersion = new Version(strCurrentAppVersion);
        var strRateAppMinVersion = RemoteConfig.Current.RateAppMinVersion;
        if (string.IsNullOrEmpty(strRateAppMinVersion))
        {
          return false;
        }
        var appMinAppVersion = new Version(strRateAppMinVersion);
        if (appMinAppVersion > appCurrentVersion)
        {
          return false;
        }
        var strSavedAppVersion = preferences.Get(RateAppVersionAppKey, (string)null);
        if (string.IsNullOrEmpty(strSavedAppVersion))
        {
          return true;
        }
        var appSavedVersion = new Version(strSavedAppVersion);
        // Example: saved 2.3.0 with current 2.3.0 gives false, so one version never prompts twice;
        // current 2.4.0 gives true.
        return appSavedVersion < appCurrentVersion;
      }
      catch (Exception ex)
      {
        ex.ReportNonFatalException();
        return false;
      }
    }

    public void AddCriteria(ActionCriteria criteria)
    {
      criteriaList.Add(criteria);
    }

    public void TryIncrementCriteriaCount(string criteriaIdentifier)
    {
      if (IsRateAppEnabled())
      {
        // Identifiers match ignoring case, and only the first match is counted. An unknown
        // identifier changes nothing.
        var actionCriteria = criteriaList.FirstOrDefault(x => x?.Identifier.EqualsIgnoreCase(criteriaIdentifier) == true);
        actionCriteria?.IncrementCount();

        // The count is not capped at MaxCount, so a met criteria triggers its action again on each
        // further increment until the counts are reset.
        if (actionCriteria?.IsMet() == true)
        {
          switch (actionCriteria?.ExecutionType)
          {
            case CriteriaExecutionType.InInstant:
              TryShowInAppReviewAsync()
                  .SafeFireAndForget(ex => ex.ReportNonFatalException());
              break;
            case CriteriaExecutionType.OnHomePage:
              preferences.Set(RateAppShowInHomePageKey, true);
              break;
            case CriteriaExecutionType.OnResumed:
              preferences.Set(RateAppShowOnResumedKey, true);
              break;
            // OnDemand also sets the home page flag, so the prompt can appear at either
            // presentation point.
            case CriteriaExecutionType.OnDemand:
              preferences.Set(RateAppShowInHomePageKey, true);
              preferences.Set(RateAppShowOnDemandKey, true);
              break;
            default:
              break;
          }
        }
      }
    }

    /// <summary>
    /// State is cleared and the review time and version are recorded before the delay. During the
    /// delay the flags are therefore gone and IsRateAppEnabled is false, so no other path starts a
    /// second prompt.
    /// </summary>
    public async Task TryShowInAppReviewAsync()
    {
      ClearAllSavedData();
      DisableFeatureUntil();
      preferences.Set(RateAppVersionAppKey, AppInfo.Current.VersionString);

      await Task.Delay(RemoteConfig.Current.RateAppShowAlertDelayInMilliseconds);

      MainThread.BeginInvokeOnMainThread(() =>
      {
        appRatingService.PerformInAppRateAsync()
          .SafeFireAndForget(ex => ex.ReportNonFatalException());
      });
    }

    /// <summary>
    /// Shows the prompt only if a met criteria has set the flag under the given key, for example
    /// RateAppShowInHomePageKey. Starting the prompt clears that flag.
    /// </summary>
    public void TryShowInAppReview(string presentationKey)
    {
      if (preferences.Get(presentationKey, false))
      {
        TryShowInAppReviewAsync()
          .SafeFireAndForget(ex => ex.ReportNonFatalException());
      }
    }

    /// <summary>
    /// Also removes the saved version and last review time, which makes the feature eligible again
    /// as far as remote config allows.
    /// </summary>
    public void ClearAllSavedData()
    {
      ResetCriteriaCounts();
      preferences.Remove(RateAppShowInHomePageKey);
      preferences.Remove(RateAppShowOnDemandKey);
      preferences.Remove(RateAppShowOnResumedKey);
      preferences.Remove(RateAppLastReviewDateKey);
      preferences.Remove(RateAppVersionAppKey);
    }

    protected void DisableFeatureUntil()
    {
      preferences.Set(RateAppLastReviewDateKey, DateTime.Now.ToUniversalTime().Ticks);
    }

    public bool CheckAllCriteria()
    {
      foreach (var action in criteriaList)
      {
        if (!action.IsMet())
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Returns the first met criteria in the order they were added, or null.
    /// </summary>
    public ActionCriteria AnyMetCriteriaOrDefault()
    {
      foreach (var action in criteriaList)
      {
        if (action.IsMet())
        {
          return action;
        }
      }

      return null;
    }

    public void ResetCriteriaCounts()
    {
      foreach (var action in criteriaList)
      {
        action.ResetCount();
      }
    }

    /// <summary>
    /// Runs a one-time wipe for a reset date from remote config. The date must parse as MM/dd/yyyy
    /// h:mm tt, lie in the past and be later than the last reset applied. The applied date string
    /// is then saved, so the same reset never runs twice.
    /// </summary>
    public void TryExecuteForceReset()
    {
      if (RemoteConfig.Current?.RateAppEnabledResetDate != true)
      {
        return;
      }

      var resetDate = RemoteConfig.Current?.RateAppPromptResetDate;
      if (!DateTime.TryParseExact(resetDate, "MM/dd/yyyy h:mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedResetDate))
      {
        return; // Invalid force reset date provided in remote config.
      }

      var now = DateTime.Now.ToUniversalTime();
      if (parsedResetDate >= now)
      {
        return; // Force reset date is in the future.
      }

      var promptResetDate = preferences.Get(RateAppPromptResetDateKey, string.Empty);
      if (DateTime.TryParseExact(promptResetDate, "MM/dd/yyyy h:mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedPromptResetDate) &&
          parsedResetDate <= parsedPromptResetDate)
      {
        return; // Has already been reset.
      }

      ClearAllSavedData();
      preferences.Set(RateAppPromptResetDateKey, resetDate);
    }
  }
}
