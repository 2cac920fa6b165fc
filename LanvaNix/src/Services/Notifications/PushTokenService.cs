/*
 * Manages iOS push setup: it asks for notification permission, waits for the APNS device token,
 * subscribes to the "main" Firebase topic, fetches the FCM token and keeps it in the secure cache.
 * InitializeIfNeeded drives this. If permission is granted, it fetches the token and attaches a
 * Firebase messaging delegate whose refreshes feed RegisterToken; if refused, it unregisters and
 * tears down the platform setup. Initialize must run before the APNS callback and the token
 * request, because it creates the task source both of them use. Subclasses hook in through
 * UpdatePushTokenAsync and DidRegisterToken, and sign-out tears everything down through a
 * registered task.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Akavache;
using AsyncAwaitBestPractices;
using Firebase.CloudMessaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Newtonsoft.Json;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Library.Application;
using LanvaNix.Library.JsonConverters;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Salesforce;
using UIKit;
using UserNotifications;

namespace LanvaNix.Services.Notifications;

public class PushTokenService : IPushTokenService
{
	#region fields

	const string FirebaseTopic = "main";

	#endregion
	// ==================================================================================================
	#region designated

	bool _notificationPermissionRequested = false;

	protected FirebaseMessagingDelegate messagingDelegate = null;
	protected UserNotificationCenterDelegate notificationDelegate = null;
	/// <summary>
	/// Replaced on each permission request. It is completed from the authorization callback, or
	/// directly when this instance has already asked and permission is granted.
	/// </summary>
	protected TaskCompletionSource<bool> permissionsTaskSource = null;
	/// <summary>
	/// Created in Initialize and completed by RegisteredForRemoteNotifications.
	/// PlatformRequestPushTokenAsync waits on it when Messaging has no APNS token yet.
	/// </summary>
	protected TaskCompletionSource<Foundation.NSData> apnsTokenTaskSource = null;

	#endregion
	// ==================================================================================================
	#region polymorphic

	protected virtual string GetDeviceToken(Foundation.NSData deviceToken)
	{
		try
		{
			var deviceBytes = deviceToken.ToArray();
			// Each byte becomes two lowercase hex digits, so the bytes 0x0A and 0xFF give "0aff".
			var tokens = deviceBytes.Select(b => b.ToString("x2")).ToArray();
			return String.Join(String.Empty, tokens);
		}
		catch (Exception)
		{
			System.Console.WriteLine("Failed to store QUANENO device token in device logs");
		}

		return String.Empty;
	}

	public virtual void Initialize(UIApplication application)
	{
		notificationDelegate = new UserNotificationCenterDelegate();
		UNUserNotificationCenter.Current.Delegate = notificationDelegate;
		apnsTokenTaskSource = new();
	}

	public virtual void RegisteredForRemoteNotifications(UIApplication application, Foundation.NSData deviceToken)
	{
		// Record that the token is from apns
		var apnsToken = GetDeviceToken(deviceToken);
		// The APNS callback can arrive before any FCM token is registered, so a token record is
		// created to hold the APNS value. RegisterTokenAsync later copies it into the new record.
		if (LastToken == null)
			LastToken = new();
		LastToken.ApnsToken = apnsToken;

		// Pass to InstanceId
		Messaging.SharedInstance.ApnsToken = deviceToken;
		QuanenoManager.SetDeviceToken(deviceToken);

		// TrySetResult ignores repeat callbacks once the source has completed, so later APNS
		// tokens still reach Messaging but do not reset the wait.
		apnsTokenTaskSource.TrySetResult(deviceToken);
	}

	#endregion
	// ==================================================================================================
	#region properties

	public PushNotificationToken LastToken { get; protected set; }

	#endregion
	// ==================================================================================================
	#region constructors

	public PushTokenService(ISecureBlobCache secureCache, LanvaNix.Services.Authentication.AuthenticationService authService, StateManager stateManager)
	{
		this.secureCache = secureCache ?? throw new ArgumentNullException(nameof(secureCache));
		authenticationService = authService ?? throw new ArgumentNullException(nameof(authService));
		this.stateManager = stateManager ?? throw new ArgumentNullException(nameof(stateManager));

		RegisterSignOutTasks();
	}

	#endregion
	// ==================================================================================================
	#region sign out

	protected readonly LanvaNix.Services.Authentication.AuthenticationService authenticationService = null;

	private void RegisterSignOutTasks()
	{
		// Sign-out runs InvalidatePushServicesAsync in the token phase, which removes the cached
		// token and tears down APNS and Firebase messaging.
		authenticationService.SignOutDependentTasks[(int)AuthenticationService.SignOutPhase.Token] = InvalidatePushServicesAsync;
	}

	#endregion
	// ==================================================================================================
	#region IPushTokenService

	public virtual void Dispose()
	{

	}

	/// <summary>
	/// Only full authorization counts; any other status, or null settings, gives false.
	/// </summary>
	public virtual async Task<bool> GetNotificationsEnabledAsync() =>
		(await UNUserNotificationCenter.Current.GetNotificationSettingsAsync())?.AuthorizationStatus == UNAuthorizationStatus.Authorized;

	public virtual void InitializeIfNeeded() =>
		InitializeIfNeededAsync().SafeFireAndForget();

	// this method must be callable more than once (not idempotent) because some push 
	// tokens may be a result of renewing existing grants, which is not a one-time thing
	public virtual void RegisterToken(string pushToken) =>
		RegisterTokenAsync(pushToken).SafeFireAndForget();

	public virtual void UnregisterToken() =>
		UnregisterTokenAsync().SafeFireAndForget();

	#endregion
	// ==================================================================================================
	#region token

	protected readonly ISecureBlobCache secureCache = null;
	protected readonly StateManager stateManager = null;

	protected virtual async Task InitializeIfNeededAsync()
	{
		var hasPermissions = await PlatformRequestNotificationPermissionsAsync();
		if (!hasPermissions)
		{
			await UnregisterTokenAsync();
			PlatformDeinitialize();
		}
		else
		{
			// The token is fetched before the messaging delegate is attached. The first FCM token
			// therefore comes from this fetch, and later refreshes come from the delegate.
			await PlatformRequestPushTokenAsync();
			PlatformInitialize();
		}

		// The flag is OR-ed into the current app flags after either outcome, so flags that are
		// already set are kept.
		var flags = stateManager.CurrentAppFlags;
		flags |= AppFlags.NotificationsPermissionsRequested;
		stateManager.SetAppFlags(flags);
	}

	protected virtual async Task RegisterTokenAsync(string pushToken)
	{
		try
		{
			// A blank token leaves the cache, LastToken and subclass state untouched.
			if (String.IsNullOrWhiteSpace(pushToken))
				return;

			var token = new PushNotificationToken { Token = pushToken };
			// Carries over the APNS token recorded by RegisteredForRemoteNotifications, or null if
			// none has arrived yet.
			token.ApnsToken = LastToken?.ApnsToken;
			token.CreationDate = DateTimeOffset.Now;

			await secureCache.InsertObject(TokenCacheKey, token);
			LastToken = token;

			// calling this after the token is cached allows get-cached
			// operations to succeed/fail synchronously w/UpdatePushTokenAsync
			await UpdatePushTokenAsync(true, token);

			DeviceLogs.PushToken = pushToken;
			DeviceLogs.ApnsToken = token.ApnsToken;
			DidRegisterToken(true);
		}
		catch (Exception e)
		{
           	// do this, but do not re-throw due to firing and forgetting
			e.ReportNonFatalException();
		}
	}

	protected virtual async Task UnregisterTokenAsync()
	{
		try
		{
			// Read before invalidating so UpdatePushTokenAsync still receives the removed token;
			// it is null when nothing was cached.
			var token = await GetCachedPushToken();
			await secureCache.Invalidate(TokenCacheKey);
			LastToken = null;

			// Runs before DidRegisterToken(false), so a subclass still has its pre-unregister
			// state while it reports the removal.
			await UpdatePushTokenAsync(false, token);
			DidRegisterToken(false);
		}
		catch (Exception e)
		{
			// do this, but do not re-throw due to firing and forgetting
			e.ReportNonFatalException();
		}
	}

	protected virtual async Task InvalidatePushServicesAsync()
	{
		await UnregisterTokenAsync();
		PlatformDeinitialize();
	}

	public virtual string TokenCacheKey =>
		"PushNotificationToken";

	protected virtual async Task<PushNotificationToken> GetCachedPushToken()
	{
		try
		{
			return await secureCache.GetObject<PushNotificationToken>(TokenCacheKey);
		}
		catch (KeyNotFoundException)
		{
			// A missing cache entry is treated as no token, not as an error.
			return null;
		}
	}

	#endregion
	// ==================================================================================================
	#region platform

	protected virtual void PlatformInitialize()
	{
		MainThread.BeginInvokeOnMainThread(() =>
		{
			// Firebase token refreshes call RegisterToken, which caches and reports each new token
			// in the background.
			messagingDelegate = new FirebaseMessagingDelegate { TokenUpdated = RegisterToken };
			Messaging.SharedInstance.Delegate = messagingDelegate;
		});
	}

	protected virtual void PlatformDeinitialize()
	{
		MainThread.BeginInvokeOnMainThread(() =>
		{
			UIApplication.SharedApplication.UnregisterForRemoteNotifications();

			// Each teardown call is wrapped separately in RunWithExceptionHandling. DeleteToken
			// errors come back through its callback and are reported there.
			LanvaNix.Extensions.TaskExtensions.RunWithExceptionHandling(() => Messaging.SharedInstance.Unsubscribe(FirebaseTopic));
			LanvaNix.Extensions.TaskExtensions.RunWithExceptionHandling(() => Messaging.SharedInstance.DeleteToken(delegate (Foundation.NSError error)
			{
				if (error is not null)
					error.ToException()?.ReportNonFatalException();
			}));
		});
	}

	protected virtual async Task PlatformRequestPushTokenAsync()
	{
		try
		{
			// Firebase needs the APNS token before subscribing or fetching. If it is missing, this
			// waits up to 5 seconds for RegisteredForRemoteNotifications to supply it.
			if (Messaging.SharedInstance.ApnsToken is null)
			{
				// get APNS via delegate, which may be billions of miles away
				var tokenData = await apnsTokenTaskSource.Task.TimeoutAfter(TimeSpan.FromSeconds(5));
				Messaging.SharedInstance.ApnsToken = tokenData;
			}
			// else - fall through. if already set, this allows subsequent calls
			// to succeed w/subscription, handle subscribe here or (added) delegate

			// now get the FCM token
			await Messaging.SharedInstance.SubscribeAsync(FirebaseTopic);
			var pushToken = await Messaging.SharedInstance.FetchTokenAsync();
			RegisterToken(pushToken);
		}
		catch (Exception e)
		{
			// Any failure in the wait, subscribe or fetch is reported, and no token is registered
			// on this pass.
			e.ReportNonFatalException();
		}
	}

	protected virtual Task<bool> PlatformRequestNotificationPermissionsAsync()
	{
		permissionsTaskSource = new();
		MainThread.BeginInvokeOnMainThread(() =>
		{
			// check current permissions; do not re-request
			UNUserNotificationCenter.Current.GetNotificationSettings(settings =>
			{
				// Skips the request only when permission is already granted and this instance has
				// asked before, so the first call per instance always goes through
				// RequestAuthorization.
				if (settings.AuthorizationStatus == UNAuthorizationStatus.Authorized && _notificationPermissionRequested)
				{
					permissionsTaskSource.TrySetResult(true);
					return;
				}

				var authOptions = UNAuthorizationOptions.Sound | UNAuthorizationOptions.Alert | UNAuthorizationOptions.Badge;
				UNUserNotificationCenter.Current.RequestAuthorization(authOptions, (bool granted, Foundation.NSError error) =>
				{
	                // iOS requires device token registration, include error handling
	                if (error is not null)
					{
						// error handler
						var exception = error?.ToException();
						if (exception is not null) 
							exception.ReportNonFatalException();
					}

					permissionsTaskSource?.TrySetResult(granted);
				});

				_notificationPermissionRequested = true;
			});

			// Requested on every call, whatever the authorization outcome. It is queued right
			// after the settings query starts, not after that query finishes.
			UIApplication.SharedApplication.RegisterForRemoteNotifications();
		});

		return permissionsTaskSource.Task;
	}

	#endregion
	// ==================================================================================================
	#region polymorphic

	protected virtual Task UpdatePushTokenAsync(bool register, PushNotificationToken token) =>
		Task.CompletedTask;

	/// <summary>
	/// Called with true after a token is cached and reported, and with false after it is removed.
	/// </summary>
	protected virtual void DidRegisterToken(bool register)
	{
    }

    #endregion
}
