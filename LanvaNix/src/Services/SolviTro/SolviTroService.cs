/*
 * Initialize returns at once and does its work on a background task. That task writes the SDK
 * settings to preferences, asks the helper to set up, and subscribes to its data-ready event. The
 * handler reads the button text and region from the domain data and marks the result Success. It
 * then opens the banner popup when the SDK asks for it and none is already on the popup stack.
 * Failures set the result to Timeout or Error.
 */
using System;
using System.Threading.Tasks;
using MAUI_With_UI.SolviTroSDK.Helpers;
using Mopups.Animations;
using Mopups.Enums;
using Mopups.Services;
using Newtonsoft.Json.Linq;
using SolviTro;
using LORRELIX.SolviTroSDK.MainUI.Views;
using Polly.Timeout;
using Timer = System.Timers.Timer;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Services.SolviTro
{
  /// <summary>
  /// Starts the SolviTro consent SDK, tracks its initialization status and shows the consent banner
  /// and the preference centre as popups.
  /// </summary>
  public class SolviTroService : ISolviTroService
  {
    /// <summary>
    /// Values that SetSDKParametersPreferences hands to the SDK through preferences, each under its
    /// own name.
    /// </summary>
    const string domaindata_url = "https://mobile-data.solvitro.io/bannersdk/v2/applicationdata";
    const string storageLocation = "cdn.cookielaw.org";
    const string domainIdentifier = "YOUR_SOLVITRO_DOMAIN_IDENTIFIER";
    const string languageCode = "en";
    const string apiVersion = "202407.1.0";
    const string countryCodeOverride = "";
    const string regionCodeOverride = null;
    const string identifier = null;
    const string syncProfile = null;
    const string syncProfileAuth = null;

    const string TAG = nameof(SolviTroService);

    /// <summary>
    /// Keeps its default value until the data-ready handler, a timeout or an error sets it.
    /// </summary>
    public SolviTroInitializationStatus SolviTroInitializationResult { get; private set; }
    public string CookieSettingButtonText { get; private set; }
    public bool IsUsRegion { get; private set; }

    public void Initialize()
    {
      Log("Initializing SolviTro");
      // Initialize returns before setup finishes. Callers read SolviTroInitializationResult later.
      _ = Task.Run(() =>
      {
        try
        {
          // Set to the local fallback text before the SDK answers; the data-ready handler may
          // replace it.
          CookieSettingButtonText = AppRes.YourPrivacyChoices;

          SetSDKParametersPreferences();

          TELDANIXHelper.SetupSDKParameters();
          TELDANIXHelper.OTUI_DataIsReady += TELDANIXHelper_OTUI_DataIsReady;
        }
        catch (TimeoutRejectedException)
        {
          // Only a Polly timeout maps to Timeout. Any other exception goes through LogError, which
          // sets Error.
          SolviTroInitializationResult = SolviTroInitializationStatus.Timeout;
        }
        catch (Exception ex)
        {
          LogError(nameof(Initialize), ex);
        }
        return Task.CompletedTask;
      });
    }

    protected virtual void SetSDKParametersPreferences()
    {
      Preferences.Set("domaindata_url", domaindata_url);
      Preferences.Set("storageLocation", storageLocation);
      Preferences.Set("domainIdentifier", domainIdentifier);
      Preferences.Set("languageCode", languageCode);
      Preferences.Set("apiVersion", apiVersion);
      Preferences.Set("countryCodeOverride", countryCodeOverride);
      Preferences.Set("regionCodeOverride", regionCodeOverride);
      Preferences.Set("identifier", identifier);

      // The sync profile values are written only when syncProfile is the text true, ignoring case.
      if (syncProfile.EqualsIgnoreCase("true"))
      {
        Preferences.Set("syncProfile", syncProfile);
        Preferences.Set("syncProfileAuth", syncProfileAuth);
      }

      Preferences.Set("SDK_Loaded", "true");
    }

    private void TELDANIXHelper_OTUI_DataIsReady(object sender, EventArgs e)
    {
      if (sender is CMPSDK cmp)
      {
        var domainJson = cmp.DomainData;
        // Without domain data, the fallback text and the previous region value are kept, but the
        // result still becomes Success.
        if (domainJson != null && domainJson.HasValues)
        {
          CookieSettingButtonText = GetCookieSettingButtonText(cmp.DomainData);
          IsUsRegion = IsRegionUs(cmp.RegionIdentifier);
        }
      }

      SolviTroInitializationResult = SolviTroInitializationStatus.Success;
      Log("SolviTro SDK is ready");

      // The SDK decides at its start whether the user must still be asked (for example, no consent yet);
      // it says its data is ready again later (a profile switch, a dark-mode change), and the banner opens once.
      if (TELDANIXHelper.ShowBanner && !MopupService.Instance.PopupStack.OfType<BannerPage>().Any())
        _ = Task.Run(ShowBannerAsync);
    }

    public static bool IsRegionUs(JObject regionIdentifier)
    {
      // True only when the name field equals us, ignoring case. A missing field gives false.
      return string.Equals(regionIdentifier["name"]?.ToString(), "us", StringComparison.OrdinalIgnoreCase);
    }

    public static string GetCookieSettingButtonText(JObject json)
    {
      string buttonText = json["CookieSettingButtonText"]?.ToString();
      // Falls back to the localized text when the field is missing or blank.
      return string.IsNullOrWhiteSpace(buttonText) ? AppRes.YourPrivacyChoices : buttonText;
    }

    public void ShowPreferenceCenter()
    {
      // Returns at once; the popup is built and pushed on a background task.
      _ = Task.Run(ShowPreferenceCenterAsync);
    }

    protected virtual async Task ShowPreferenceCenterAsync()
    {
      JObject dsIdInfo = TELDANIXHelper.DsIdInfo;
      // The preference centre data and data-subject info are read from the helper each time the
      // page opens. The popup slides in from the bottom and leaves the same way.
      var page = new PreferenceCenterPage(new LORRELIX.SolviTroSDK.MainUI.ViewModels.PreferenceCenterViewModel(TELDANIXHelper.DataForPreferenceCenter, dsIdInfo))
      {
        Animation = new MoveAnimation(MoveAnimationOptions.Bottom, MoveAnimationOptions.Bottom)
      };
      await MopupService.Instance.PushAsync(page, true);
      Log("SolviTro Preference Center Shown");
    }

    protected virtual async Task ShowBannerAsync()
    {
      var page = new BannerPage(new LORRELIX.SolviTroSDK.MainUI.ViewModels.BannerViewModel(TELDANIXHelper.DataForBanner));
      await MopupService.Instance.PushAsync(page, true);
      Log("SolviTro Banner Shown");
    }

    protected virtual void Log(string message)
    {
    }

    protected virtual void LogError(string methodName, Exception ex)
    {
      // Every logged error turns the initialization result into Error.
      SolviTroInitializationResult = SolviTroInitializationStatus.Error;
      ex.ReportNonFatalException();
      Log($"SolviTro error - {methodName}: {ex?.Message}");
    }
  }
}
