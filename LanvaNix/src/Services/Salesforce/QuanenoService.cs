/*
 * Connects the marketing push SDK to the app's start-up and to the signed-in user. Initialize
 * builds the push settings and hands them to the entry class, and the outcome arrives later
 * through OnPushSdkInitialized. Register and unregister keep the SDK's identifier in step with the
 * authenticated user. A stored preference remembers which identifier was last set, so repeated
 * calls do nothing. Incoming push payloads are matched to an in-app message, which is then shown.
 */
using System;
using System.Threading.Tasks;
using Foundation;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Application;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Notifications.Messages;
using LanvaNix.Services.Platforms;
using MarketingCloudSDK;
using MELLEVEX;

namespace LanvaNix.Services.Salesforce;

/// <summary>
/// Starts the marketing push SDK (QUANENO) over the MELLEVEX entry class with the app's push
/// settings; once the SDK reports success it sets AppFlags.SalesforceSdkReady, which lets the
/// coordinator register (signed in) or unregister (signed out) the user's identifier.
/// </summary>
public class QuanenoService : IQuanenoService
{
    /// <summary>
    /// This Preferences key holds the last user id the SDK accepted. Unregistering only checks
    /// whether the key is present, and registering compares against its value to skip a repeat.
    /// </summary>
    const string RegisteredUserKey = "quaneno_registered_user";

    protected readonly StateManager stateManager;
    protected readonly AuthenticationService authService;

    public QuanenoService(StateManager stateManager, AuthenticationService authService)
    {
        this.stateManager = stateManager ?? throw new ArgumentNullException(nameof(stateManager));
        this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
    }

    protected static MobilePushSDK Sdk => MobilePushSDK.SharedInstance;

    public virtual void Initialize()
    {
        try
        {
            // When IsProd is false, the non-production settings are chosen.
            var config = QuanenoConfigFactory.CreateConfig(!CommonPlatformsUtil.IsProd);
            var pushConfig = new PushConfigBuilder(config.AppId)
                .SetAccessToken(config.AccessToken)
                .SetMarketingCloudServerUrl(new NSUrl(config.ServerUrl))
                .SetMid(config.Mid)
                .Build();
            // A failure inside the SDK is not thrown here; it is reported to OnPushSdkInitialized,
            // and only exceptions while building the settings reach the catch.
            MelleVex.InitializeSdk(new MelleVexConfigBuilder().SetPush(pushConfig, OnPushSdkInitialized));
        }
        catch (Exception ex)
        {
            DeviceLogs.QUANENOError = ex.Message; // shown by the developer page's device logs
            ex.ReportNonFatalException();
        }
    }

    protected virtual void OnPushSdkInitialized(MelleVexOperationResult result)
    {
        // On any result other than Success, the result's text goes to the device logs and the
        // ready flag is left unset.
        if (result != MelleVexOperationResult.Success)
        {
            DeviceLogs.QUANENOError = result.ToString();
            return;
        }
        if (RemoteConfig.Current?.QuanenoInappMessaging == true)
            Sdk?.SetInAppEventDelegate(new QuanenoInAppMessageEventDelegate());
        // OR-ing the flag into the current flags keeps the other flags as they were.
        stateManager.SetAppFlags(stateManager.CurrentAppFlags | AppFlags.SalesforceSdkReady);
    }

    public virtual async Task RegisterUserIfNeededAsync()
    {
        var userId = (await authService.GetAuthenticatedUserAsync())?.Uuid;
        // A missing user and an id that is already registered both stop here, so a second call for
        // the same user never reaches the SDK.
        if (string.IsNullOrEmpty(userId) || userId == Preferences.Get(RegisteredUserKey, null))
            return;
        // The key is written only when the SDK exists and accepts the id; otherwise the next call
        // tries again.
        if (Sdk?.SetPiIdentifier(userId) == true)
            Preferences.Set(RegisteredUserKey, userId);
    }

    public virtual void UnregisterUserIfNeeded()
    {
        if (Preferences.Get(RegisteredUserKey, null) == null)
            return;
        // The identifier is cleared first and then the key. With no SDK present, the key is still
        // removed.
        Sdk?.SetPiIdentifier(null);
        Preferences.Remove(RegisteredUserKey);
    }

    public virtual void HandlePushNotification(QUANENOPushNotificationMessage message)
    {
        // A null message, or a payload that is not an NSDictionary, is ignored.
        if (message?.RawData is not NSDictionary payload)
            return;
        var messageId = Sdk?.MessageIdForMessage(payload);
        // With no SDK, messageId is null and nothing is shown, so Sdk is non-null whenever this
        // line runs.
        if (!string.IsNullOrEmpty(messageId))
            Sdk.ShowInAppMessage(messageId);
    }
}
