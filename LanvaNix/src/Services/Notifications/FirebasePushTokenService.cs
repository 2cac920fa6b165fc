/*
 * Extends the push token service so that each token registration or removal is also written to
 * Firestore as device metadata for the signed-in user. The writes go through a device metadata
 * repository that is built lazily and dropped after unregistering, so the next registration builds
 * a fresh one. Before writing, the service makes sure the Firebase user is authenticated, either
 * by waiting for sign-in or by reusing a cached Firebase token.
 */
using System.Text.Json;
using Akavache;
using Firebase.CloudMessaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Application;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Notifications;

public class FirebasePushTokenService : PushTokenService
{
	// ==================================================================================================
	#region designated

	protected readonly IFirebaseAuth firebaseAuth = null;

	protected PushDeviceMetadataRepository metadataRepo = null;

	#endregion
	// ==================================================================================================
	#region constructors

	public FirebasePushTokenService(ISecureBlobCache secureCache, IFirebaseAuth firebaseAuth, AuthenticationService authService, StateManager stateManager) : base(secureCache, authService, stateManager)
	{
		ArgumentNullException.ThrowIfNull(firebaseAuth, nameof(firebaseAuth));

		// The authService property below uses an "as" cast, so any other authentication service is
		// rejected here instead of later showing up as a null.
		if (authService is not LanvaNixAuthService)
			throw new InvalidCastException($"{nameof(authService)} is not of type {nameof(LanvaNixAuthService)}");

		this.firebaseAuth = firebaseAuth;
	}

	protected LanvaNixAuthService authService =>
		authenticationService as LanvaNixAuthService;

	#endregion
	// ==================================================================================================
	#region overrides

	public override void InitializeIfNeeded()
	{
		// Base initialization is fire-and-forget, so the badge is reset without waiting for the
		// permission prompt or the token fetch.
		base.InitializeIfNeeded();

		// clear the badge icon
		MainThread.BeginInvokeOnMainThread(() => CommunityToolkit.Maui.ApplicationModel.Badge.Default.SetCount(0));
	}

	protected override async Task UpdatePushTokenAsync(bool register, PushNotificationToken token)
	{
		if (metadataRepo is null)
			metadataRepo = await RepositoryFactory.NewFactory().CreateDeviceMetadataRepoAsync();

		// If the factory yields no repository, nothing is written, and on unregister the Firebase
		// token is not invalidated either.
		if (metadataRepo is null)
			return;

		// Unregistering writes an empty token to the same document instead of deleting it.
		// Platform becomes a lowercase name, such as "ios" from iOS.
		var pushToken = register ? token?.Token : String.Empty;
		var deviceMetadata = new PushDeviceMetadata
		{
			Token = pushToken,
			Platform = DeviceInfo.Platform.ToString().ToLower(),
			Version = AppInfo.VersionString
		};

		var hasFirebaseToken = await authService.HasFirebaseTokenCached();
		if (register && !hasFirebaseToken)
			await firebaseAuth.WaitUntilAuthenticated();

		var isFirebaseAuthenticated = await firebaseAuth.IsAuthenticatedAsync();

		// A cached Firebase token lets the user be signed back in without waiting. When
		// unregistering without a cached token, no write happens unless Firebase is already
		// authenticated.
		if (!isFirebaseAuthenticated && hasFirebaseToken)
			isFirebaseAuthenticated = await authService.AuthenticateFirebaseUserUsingCachedTokenAsync();

		if (isFirebaseAuthenticated)
		{
			try
			{
				await metadataRepo.UpdateAsync("deviceMetaData", deviceMetadata);
			}
			catch (Exception e)
			{
				// do not throw due to fire and forget
				e.ReportNonFatalException();
			}
		}

		// when unregistering, ensure to explicitly invalidate last Firebase token
		if (!register)
			await authService.InvalidateFirebaseToken();
	}

	protected override void DidRegisterToken(bool register)
	{
        if (!register)
		{
			// force a recreation of sub-user cached repos
			metadataRepo = null;
		}
	}

	#endregion
}
