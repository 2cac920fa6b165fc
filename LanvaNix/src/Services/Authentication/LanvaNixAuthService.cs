/*
 * Extends the base authentication service so that each token authentication and each auth-state
 * sync also signs the user into Firebase with a custom token fetched from the API, caching that
 * token locally under FirebaseTokenKey. The event argument types carry the signed-in user and
 * personas, an error's exception and message, or a log-out message. Success, log-out and sync
 * hooks push the current user, or null, to the analytics singleton. The constructor adds Firebase
 * sign-out to the base class's ordered sign-out tasks.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using Akavache;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Analytics;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Exceptions;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Model;
using IFirebaseAuth = LanvaNix.Services.Firebase.IFirebaseAuth;

namespace LanvaNix.Services.Authentication;

public class AuthenticationSuccessEventArgs : EventArgs
{
	public OAuthUser User { get; private set; }
	public List<Persona> Personas { get; private set; }

	public AuthenticationSuccessEventArgs(OAuthUser user, List<Persona> personas)
	{
		User = user;
		Personas = personas;
	}
}

public class AuthenticationErrorEventArgs : EventArgs
{
	public string ErrorMessage { get; private set; }
	public Exception Exception { get; private set; }

	public AuthenticationErrorEventArgs(Exception exception)
	{
		// A null exception leaves both ErrorMessage and Exception null.
		ErrorMessage = exception?.Message;
		Exception = exception;
	}
}

public class LogOutSuccessEventArgs : EventArgs
{
	public string Message { get; private set; }

	public LogOutSuccessEventArgs(string message)
	{
		Message = message;
	}
}

public class UnauthorizedUserEventArgs : EventArgs
{
	public UnauthorizedUserEventArgs() : base()
	{ }
}

public class UserPermission
{
	public List<OrganizationPermission> OrganizationPermissions { get; set; }
}

public class OrganizationPermission
{
	public string OrgId { get; set; }
	public bool IsOrgAdmin { get; set; }
	public List<OrganizationRole> Roles { get; set; }
}

public class LanvaNixAuthService : AuthenticationService
{
	public const string FirebaseTokenKey = "FirebaseTokenKey";
	private readonly IFirebaseAuth _firebaseAuth;

	public LanvaNixAuthService(IBlobCache localCache, ISecureBlobCache secureCache, OAuthRefitProviderService apiProvider,
		SEUserPersonaRefitProviderService personaProvider, Library.Application.StateManager stateManager,
		IFirebaseAuth firebaseAuth) : base(localCache, secureCache, apiProvider, personaProvider, stateManager)
	{
		ArgumentNullException.ThrowIfNull(firebaseAuth);
		_firebaseAuth = firebaseAuth;

		// This runs after _firebaseAuth is assigned, because the registered delegate is bound to
		// that instance's SignOutAsync.
		RegisterSignOutTasks();
	}

	public override async Task SynchronizeAuthStateAsync()
	{
		var userInfo = await GetAuthenticatedUserAsync(false);
		SetReportingUserInfo(userInfo);

		// A Firebase failure here is reported as non-fatal and swallowed, so the sync completes
		// with reporting info already set.
		try
		{
			await AuthenticateFirebaseUserAsync();
		}
		catch (Exception ex)
		{
			ex.ReportNonFatalException();
		}
	}

	protected override void OnAuthenticationSuccess(OAuthUser user, List<Persona> personas)
	{
		base.OnAuthenticationSuccess(user, personas);
		SetReportingUserInfo(user);
	}

	protected override void OnLogOutSuccess()
	{
		base.OnLogOutSuccess();
		SetReportingUserInfo(null);
	}

	protected override async Task<OAuthTokenResponse> AuthenticateTokenRequestAsync(OAuthTokenRequestBase tokenRequest)
	{
		var tokenResponse = await base.AuthenticateTokenRequestAsync(tokenRequest);
		// Firebase sign-in runs only after base authentication returns; if it throws, the caller
		// gets the exception instead of the token response, even though base authentication
		// succeeded.
		await AuthenticateFirebaseUserAsync();

		return tokenResponse;
	}

	protected virtual async Task AuthenticateFirebaseUserAsync()
	{
		var firebaseToken = await apiProvider.RequestFirebaseTokenAsync();
		var firebaseJwt = firebaseToken?.Jwt;
		// A null response, a null Jwt, or an empty or whitespace token all end here, before any
		// sign-in or caching.
		if (string.IsNullOrWhiteSpace(firebaseJwt))
		{
			throw new AuthenticationException("Unable to obtain firebase token");
		}

		await _firebaseAuth.SignInWithCustomTokenAsync(firebaseJwt);
		// The token is cached only after Firebase accepts it, so a failed sign-in keeps the
		// previously cached token.
		SaveFirebaseToken(firebaseJwt);
	}

	public async Task<bool> AuthenticateFirebaseUserUsingCachedTokenAsync()
	{
		try
		{
			// A missing key or a failed sign-in lands in the catch and yields false; no fresh
			// token is requested.
			var firebaseToken = await localCache.GetObject<string>(FirebaseTokenKey).GetAwaiter();

			await _firebaseAuth.SignInWithCustomTokenAsync(firebaseToken);
			return true;
		}
		catch (Exception ex)
		{
			ex.ReportNonFatalException();
		}
		return false;
	}

	protected virtual void SaveFirebaseToken(string firebaseTokenJwt)
	{
		// The returned observable is not awaited, so the write may finish after this method
		// returns.
		localCache.InsertObject(FirebaseTokenKey, firebaseTokenJwt);
	}

	public virtual async Task<bool> HasFirebaseTokenCached()
	{
		try
		{
			var token = await localCache.GetObject<string>(key: FirebaseTokenKey).GetAwaiter();
			// A stored empty or whitespace value counts as not cached, and any cache error also
			// returns false.
			if (!string.IsNullOrWhiteSpace(token))
			{
				return true;
			}
		}
		catch
		{ }

		return false;
	}

	public virtual async Task InvalidateFirebaseToken()
	{
		try
		{
			// Errors during removal are ignored, so the caller gets no sign of failure.
			await localCache.Invalidate(key: FirebaseTokenKey).GetAwaiter();
		}
		catch
		{ }
	}

	private void RegisterSignOutTasks()
	{
		// The Firebase enum value is cast to an index into the base class's task collection,
		// replacing whatever occupied that slot.
		SignOutDependentTasks[(int)SignOutOrder.Firebase] = _firebaseAuth.SignOutAsync;
	}

	private void SetReportingUserInfo(OAuthUser userInfo)
	{
		Analytics.Analytics.Instance.SetUserInfo(userInfo);
	}
}
