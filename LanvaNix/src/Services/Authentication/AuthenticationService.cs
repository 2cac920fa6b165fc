/*
 * Handles sign-in and sign-out. It turns one of several token request kinds into an OAuth token
 * and keeps the token, user, personas and preferences in a secure blob cache, while per-user
 * organization permissions go to a local cache. AuthenticateUserAsync runs the sign-in steps in
 * order: get and save the token, force-fetch the user, store permissions, force-fetch personas,
 * then raise AuthenticationSuccess, or on any failure clear the cached data and raise
 * AuthenticationError. Most getters read the cache first, fall back to the API, and return null or
 * stale data rather than throw. Logout runs registered sign-out tasks, revokes the token on the
 * server, clears the caches and then raises LogOutSuccess.
 */
using System.Reactive.Linq;
using System.Net;
using Akavache;
using Polly;
using Polly.Retry;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Exceptions;
using LanvaNix.Library.Application;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;

namespace LanvaNix.Services.Authentication
{
	/// <summary>
	/// Almost every step is virtual, so a subclass can replace a single stage of sign-in or logout
	/// without rewriting the whole sequence.
	/// </summary>
	public class AuthenticationService
	{
		#region Properties and Constructors

		protected readonly IBlobCache localCache;
		protected readonly ISecureBlobCache secureCache;
		protected readonly OAuthRefitProviderService apiProvider;
		protected readonly SEUserPersonaRefitProviderService personaProvider;
		protected readonly StateManager stateManager;
		/// <summary>
		/// Set in NotifyUnauthorizedUser and reset in OnAuthenticationSuccess, so at most one
		/// unauthorized notification fires between two successful sign-ins.
		/// </summary>
		protected bool UnauthorizedUserNotified { get; set; }
		/// <summary>
		/// Built once by the constructor and used only around the refresh-token call.
		/// </summary>
		protected ResiliencePipeline pipeline;

		public event AuthenticationSuccessEventHandler AuthenticationSuccess;
		public event AuthenticationErrorEventHandler AuthenticationError;
		public event LogOutSuccessEventHandler LogOutSuccess;
		public event UnauthorizedUserErrorEventHandler UnauthorizedUserError;

		// Cache Keys
		private const int CurrentCacheVersion = 1;
		/// <summary>
		/// Format key filled with the user Id, so a user with Id 42 is stored under
		/// "LocalCacheUserPermisionKey-42" and each user's permissions stay apart.
		/// </summary>
		private readonly string LocalCacheUserPermisionKey = "LocalCacheUserPermisionKey-{0}";
		private readonly string CacheVersionKey = "AuthenticationService.cacheVersion";
		private readonly string CacheAccessTokenKey = "CacheAccessTokenKey";
		private readonly string CacheRefreshAccessTokenKey = "CacheRefreshAccessTokenKey";
		private readonly string CacheAuthenticatedUserKey = "CacheAuthenticatedUserKey";
		private readonly string CacheUserPersonasKey = "CacheUserPersonasKey";
		private readonly string CacheUserPreferencesKey = "CacheUserPreferencesKey";
		private readonly string CacheUserSelfPersonaKey = "CacheUserSelfPersonaKey";

		/// <summary>
		/// Keyed by phase number and run in ascending key order at logout, before the server token
		/// is revoked. A null entry is skipped, and each key holds one task.
		/// </summary>
		public Dictionary<int, Func<Task>> SignOutDependentTasks { get; } = new();

		/// <summary>Slots in SignOutDependentTasks; the push token is dropped first, while still signed in.</summary>
		public enum SignOutPhase { Token = 0 }

		/// <summary>
		/// Guards the check-and-set of UnauthorizedUserNotified against concurrent callers.
		/// </summary>
		private readonly object lockSection = new object();

		public AuthenticationService(IBlobCache localCache, ISecureBlobCache secureCache, OAuthRefitProviderService apiProvider, SEUserPersonaRefitProviderService personaProvider, StateManager stateManager)
		{
			this.localCache = localCache ?? throw new ArgumentNullException(nameof(localCache));
			this.secureCache = secureCache ?? throw new ArgumentNullException(nameof(secureCache));
			this.apiProvider = apiProvider ?? throw new ArgumentNullException(nameof(apiProvider));
			this.personaProvider = personaProvider ?? throw new ArgumentNullException(nameof(personaProvider));
			this.stateManager = stateManager ?? throw new ArgumentNullException(nameof(stateManager));

			BuildRetryStrategy();
		}

		/// <summary>
		/// A UserTokenException is retried only for 404, 500 or 504, and every other exception type
		/// is retried. With MaxRetryAttempts 2 the call runs at most three times, one second apart.
		/// </summary>
		protected void BuildRetryStrategy()
		{
			var options = new RetryStrategyOptions
			{
				ShouldHandle = new PredicateBuilder().Handle<Exception>(exception =>
				{
					if (exception is UserTokenException ex)
					{
						return ex.StatusCode == HttpStatusCode.NotFound ||
							   ex.StatusCode == HttpStatusCode.InternalServerError ||
							   ex.StatusCode == HttpStatusCode.GatewayTimeout;
					}

					return true;
				}),
				MaxRetryAttempts = 2,
				Delay = TimeSpan.FromSeconds(1)
			};

			pipeline = new ResiliencePipelineBuilder().AddRetry(options).Build();
		}

		#endregion


		#region AuthenticateUserAsync

		/// <summary>
		/// Never throws to the caller: every failure goes to the AuthenticationError event, so
		/// callers must subscribe to learn the outcome. The user and personas are force-fetched so
		/// that the cache from an earlier session is not reused.
		/// </summary>
		public virtual async Task AuthenticateUserAsync(OAuthTokenRequestBase tokenRequest)
		{
			try
			{
				//Get the toke from the server
				await AuthenticateTokenRequestAsync(tokenRequest);

				//Get the user from server or local cached
				var user = await GetAuthenticatedUserAsync(true);
				// GetAuthenticatedUserAsync returns null when the saved token fails validation or
				// the user fetch fails, so null here means the sign-in produced no usable session.
				if (user is null)
				{
					throw new AuthenticationException("OAuth User not found.");
				}

				// Save the user permissions locally
				await SaveUserPermissionAsync(user);

				//Get Persona from server or local cached
				var personas = await GetAuthenticatedUserPersonasAsync(true);
				if (personas is null)
				{
					throw new AuthenticationException("Persona not found.");
				}

				OnAuthenticationSuccess(user, personas);
			}
			catch (Exception ex)
			{
				// The partly saved data is cleared before handlers are told, so an
				// AuthenticationError handler sees a signed-out state.
				ex.ReportNonFatalException();

				//Login failed, clean up.
				await InvalidateCacheDataAsync();
				OnAuthenticationError(ex);
			}
		}

		/// <summary>
		/// Empty input throws straight to the caller, unlike failures in the other overload, which
		/// come back only through the AuthenticationError event.
		/// </summary>
		public virtual async Task AuthenticateUserAsync(string email, string password)
		{
			if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
			{
				throw new InvalidCredentialsException("Invalid credentials");
			}

			var tokenRequest = new OAuthTokenRequest()
			{
				Username = email,
				Password = password
			};

			await AuthenticateUserAsync(tokenRequest);
		}


		/// <summary>
		/// A null request reaches the discard arm and gets NotSupportedException. Only a response
		/// with no Error text is saved, and an AccessTokenRequest is saved once in
		/// VerifyAccessTokenAuth and again here.
		/// </summary>
		protected virtual async Task<OAuthTokenResponse> AuthenticateTokenRequestAsync(OAuthTokenRequestBase tokenRequest)
		{
			OAuthTokenResponse token = tokenRequest switch
			{
				OAuthTokenRequest oauthTokenRequest =>
					await apiProvider.GetAccessTokenAsync(oauthTokenRequest),

				DeviceTokenRequest deviceTokenRequest =>
					await apiProvider.DeviceTokenSignInAsync(deviceTokenRequest),

				MagicLinkTokenRequest magicLinkTokenRequest =>
					await apiProvider.MagicLinkSignInAsync(magicLinkTokenRequest),

				AccessTokenRequest accessTokenRequest => await VerifyAccessTokenAuth(accessTokenRequest),

				_ => throw new NotSupportedException(
					$"The authentication method {tokenRequest?.GetType()} is not supported.")
			};

			if (token is null || !string.IsNullOrWhiteSpace(token?.Error))
			{
				throw new RefreshAccessTokenException(token?.ErrorDescription ?? "Invalid token response");
			}

			await SaveTokenAsync(token);

			return token;
		}

		/// <summary>
		/// Wraps a bare access token in a response that expires 86400 seconds (24 hours) from now.
		/// It is saved before GetUserAsync runs, and if that call yields no user the saved token is
		/// removed and the request fails with RefreshAccessTokenException.
		/// </summary>
		protected virtual async Task<OAuthTokenResponse> VerifyAccessTokenAuth(AccessTokenRequest request)
		{
			if (request is null)
			{
				throw new ArgumentNullException(AppRes.InvalidAccessToken);
			}

			var token = new OAuthTokenResponse
			{
				AccessToken = request.AccessToken,
				ExpiresIn = 86400,
				ExpiresAt = DateTimeOffset.Now.AddSeconds(86400).ToUnixTimeSeconds(),
			};

			if (token is not null)
			{
				await SaveTokenAsync(token);
			}

			var me = await apiProvider.GetUserAsync();
			if (me is not null && me.Result is not null && me.Result.User is not null)
			{
				return token;
			}
			else
			{
				await InvalidateTokenAsync();
				throw new RefreshAccessTokenException(AppRes.InvalidAccessToken);
			}
		}

		#endregion

		#region GetCredentialsAsync


		/// <summary>
		/// Null credentials count as not signed in; otherwise the result is whatever
		/// IsValidForAuthorization reports.
		/// </summary>
		public virtual async Task<bool> IsAuthenticatedAsync()
		{
			var token = await GetCredentialsAsync();
			return token?.IsValidForAuthorization() == true;
		}

		/// <summary>
		/// Failed reads are swallowed. A refresh token found without an access token still produces
		/// a response that holds only the refresh token, and null is returned only when neither key
		/// yields a value.
		/// </summary>
		public virtual async Task<OAuthTokenResponse> GetCredentialsAsync()
		{
			OAuthTokenResponse oAuthTokenResponse = null;

			try
			{
				oAuthTokenResponse = await secureCache.GetObject<OAuthTokenResponse>(CacheAccessTokenKey);
			}
			catch (Exception) { }

			try
			{
				var refreshToken = await secureCache.GetObject<string>(CacheRefreshAccessTokenKey);
				if (!string.IsNullOrEmpty(refreshToken))
				{
					oAuthTokenResponse ??= new OAuthTokenResponse();
					oAuthTokenResponse.RefreshToken = refreshToken;
				}
			}
			catch (Exception) { }


			return oAuthTokenResponse;
		}


		#region Obsolete

		[Obsolete("Use `AuthenticationService.GetCredentialsAsync` instead")]
		public virtual async Task<OAuthTokenResponse> GetAccessTokenAsync()
		{
			return await GetCredentialsAsync();
		}

		#endregion

		#endregion


		#region RefreshAccessTokenAsync

		/// <summary>
		/// Returns the new token without saving it. A blank argument, or a KeyNotFoundException
		/// during the call, becomes MissingCachedTokenDataException, and any other failure
		/// propagates.
		/// </summary>
		public virtual async Task<OAuthTokenResponse> RefreshAccessTokenAsync(string refreshToken)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(refreshToken))
				{
					throw new MissingCachedTokenDataException(CacheRefreshAccessTokenKey);
				}

				var request = new RefreshTokenRequest { RefreshToken = refreshToken };
				OAuthTokenResponse? token = null;

				// The retry pipeline wraps only the server call; the closure keeps the response
				// from the last attempt that did not throw.
				await pipeline.ExecuteAsync(async (tokenResult) =>
				{
					token = await apiProvider.RefreshTokenAsync(request);
				});

				// This check sits outside the pipeline, so a response that is invalid but arrives
				// without an exception is rejected at once and never retried.
				if (token is null || !token.IsValidForAuthorization() || !string.IsNullOrWhiteSpace(token?.Error))
				{
					throw new RefreshAccessTokenException(token?.ErrorDescription ?? "Message for null token");
				}

				return token;
			}
			catch (KeyNotFoundException ex)
			{
				throw new MissingCachedTokenDataException(ex, CacheRefreshAccessTokenKey);
			}
		}
		#endregion

		#region SynchronizeAuthStateAsync

		/// <summary>
		/// Does nothing here; it is a point for subclasses to hook into.
		/// </summary>
		public virtual Task SynchronizeAuthStateAsync()
		{
			return Task.CompletedTask;
		}

		#endregion

		#region MagicLinkAsync
		public virtual async Task RequestMagicLinkAsync(string email)
		{
			if (string.IsNullOrEmpty(email))
			{
				throw new InvalidCredentialsException("Invalid user email");
			}

			await apiProvider.RequestMagicLinkAsync(email);
		}
		#endregion

		#region CreateAccountAsync

		/// <summary>
		/// The response is treated only as success or failure: any non-null result counts as
		/// created.
		/// </summary>
		public virtual async Task<bool> CreateAccountAsync(CreateUserAccountRequest user)
		{
			var result = await apiProvider.CreateAccountAsync(user);
			return result != null;
		}

		public virtual async Task<ActivateAccountResponse?> ActivateAccountAsync(string activationToken)
		{
			if (string.IsNullOrEmpty(activationToken))
			{
				throw new InvalidCredentialsException("Invalid activation token");
			}

			return await apiProvider.ActivateAccountAsync(activationToken);
		}

		#endregion

		#region GetAuthenticatedUserAsync

		/// <summary>
		/// Returns null without touching the cache or the API when not signed in. If the forced or
		/// fallback fetch fails or returns no user, the cached user, which may be stale or null, is
		/// returned. For example, with forceUpdate true and the API throwing, the cached copy comes
		/// back.
		/// </summary>
		public virtual async Task<OAuthUser> GetAuthenticatedUserAsync(bool forceUpdate = false)
		{
			var ok = await IsAuthenticatedAsync();

			OAuthUser? user = default;
			if (ok)
			{
				try
				{
					user = await secureCache.GetObject<OAuthUser>(CacheAuthenticatedUserKey);

				}
				catch (Exception)
				{
					// Cache may not exist or user does not logged ins
				}
			}

			if (ok && (forceUpdate || user is null))
			{
				try
				{
					var response = await apiProvider.GetUserAsync();
					var result = response?.Result;
					if (result is not null && result.User is not null)
					{
						user = result.User;
						// Cache result on success
						await SaveAuthenticatedUserAsync(user);
					}
				}
				catch (Exception) { }
			}

			return user;
		}
		#endregion


		#region GetUserSelfPersonaAsync

		/// <summary>
		/// On a cache miss, or when forced, the full persona list is always force-refreshed,
		/// because SaveAuthenticatedUserPersonasAsync rewrites the self-persona key. That key is
		/// then read again.
		/// </summary>
		public virtual async Task<Persona> GetUserSelfPersonaAsync(bool forceUpdate = false)
		{
			Persona persona = default;
			try
			{
				persona = await secureCache.GetObject<Persona>(CacheUserSelfPersonaKey);
			}
			catch (Exception)
			{
				//Cache may not exist
			}

			if (forceUpdate || persona is null)
			{
				try
				{
					_ = await GetAuthenticatedUserPersonasAsync(forceUpdate: true);
					persona = await secureCache.GetObject<Persona>(CacheUserSelfPersonaKey);
				}
				catch (Exception) { }
			}

			return persona;
		}

		#endregion

		#region GetAuthenticatedUserPersonasAsync

		/// <summary>
		/// Calls GetAuthenticatedUserAsync unforced, so the cached user's Id is used. A user with
		/// Id 0 or less, or any fetch error, leaves the cached list, possibly null, as the result.
		/// </summary>
		public virtual async Task<List<Persona>> GetAuthenticatedUserPersonasAsync(bool forceUpdate = false)
		{
			List<Persona> personas = default;
			try
			{
				personas = await secureCache.GetObject<List<Persona>>(CacheUserPersonasKey);
			}
			catch (Exception)
			{
				// Cache may not exist
			}

			if (forceUpdate || personas is null)
			{
				try
				{
					var me = await GetAuthenticatedUserAsync();
					if (me is not null && me.Id > 0)
					{
						personas = await personaProvider.GetUserPersonasByIdAsync(me.Id.ToString());

						//Personas found, save it to the cache
						if (personas != null)
						{
							await SaveAuthenticatedUserPersonasAsync(personas);
						}
					}
				}
				catch (Exception) { }
			}


			return personas;
		}

		#endregion



		#region GetUserStatusAsync
		public virtual async Task<UserStatus> GetUserStatusAsync(string email)
		{
			var result = await apiProvider.GetUserStatusAsync(email);
			return result.Result;
		}

		#endregion

		#region GetUserPermissionAsync

		public virtual async Task RefreshUserPermissionAsync()
		{
			await GetUserPermissionAsync(true);
		}

		/// <summary>
		/// forceUpdate removes the entry first, so GetOrFetchObject has to call
		/// FetchUserPermissionsAsync. The entry expires after the RemoteConfig number of hours, and
		/// null is returned when no user is found or an error is reported.
		/// </summary>
		public virtual async Task<UserPermission> GetUserPermissionAsync(bool forceUpdate = false)
		{
			try
			{
				var me = await GetAuthenticatedUserAsync();
				if (me is not null)
				{
					string permissionKey = string.Format(LocalCacheUserPermisionKey, me.Id);

					if (forceUpdate)
					{
						await localCache.Invalidate(permissionKey);
					}

					return await localCache.GetOrFetchObject(
						permissionKey,
						FetchUserPermissionsAsync,
						DateTimeOffset.Now.AddHours(RemoteConfig.Current.UserAssignmentsPermissionCacheTimeInHours));
				}
			}
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
			}

			return null;
		}


		/// <summary>
		/// Force-fetches the user so that the role assignments come from the server and not from
		/// the cache.
		/// </summary>
		protected virtual async Task<UserPermission> FetchUserPermissionsAsync()
		{
			var me = await GetAuthenticatedUserAsync(true);
			return BuildUserPermission(me?.RoleAssignments);
		}

		/// <summary>
		/// A user with no role assignments still gets an empty UserPermission stored, so later
		/// reads hit the cache instead of fetching again.
		/// </summary>
		protected virtual async Task SaveUserPermissionAsync(OAuthUser user)
		{
			try
			{
				UserPermission userPermission = new();
				if (user?.RoleAssignments?.Count > 0)
				{
					userPermission = BuildUserPermission(user.RoleAssignments);
				}

				string permissionKey = string.Format(LocalCacheUserPermisionKey, user.Id);
				await localCache.InsertObject(permissionKey, userPermission, TimeSpan.FromHours(RemoteConfig.Current.UserAssignmentsPermissionCacheTimeInHours));
			}
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
			}

		}

		/// <summary>
		/// If building fails, the error is reported and the returned object keeps its default
		/// OrganizationPermissions.
		/// </summary>
		protected UserPermission BuildUserPermission(List<OAuthRoleAssignment> roles)
		{
			var userPermission = new UserPermission();

			try
			{
				userPermission.OrganizationPermissions = BuildOrgPermission(roles);
			}
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
			}


			return userPermission;
		}

		/// <summary>
		/// Builds one entry for each distinct ResourceId among "Organization" roles. Roles count
		/// only when RoleKey is "orgAdmin". For example, org "7" with Role values "org_admin" and
		/// "website_admin" gives OrgId "7", IsOrgAdmin true and Roles [WebsiteAdmin]. Each role is
		/// added at most once per org, in this fixed order.
		/// </summary>
		protected List<OrganizationPermission> BuildOrgPermission(List<OAuthRoleAssignment> roles)
		{
			List<OrganizationPermission> orgPermission = new();

			try
			{

				// Available oregonization roles from server
				IEnumerable<OAuthRoleAssignment> serverOrgRoles = roles?.Where(t => t.ResourceType != null && t.ResourceType.Equals("Organization", StringComparison.InvariantCultureIgnoreCase));

				//List of distinct org found on all roles
				var orgIds = serverOrgRoles?.Select(x => x.ResourceId)?.Distinct()?.ToList();

				if (orgIds?.Count > 0)
				{
					foreach (var item in orgIds)
					{
						var org = new OrganizationPermission()
						{
							OrgId = item,
							Roles = new List<OrganizationRole>()
						};

						var orgRole = serverOrgRoles.Where(x => x.ResourceId.Equals(item, StringComparison.InvariantCultureIgnoreCase)).ToList();

						org.IsOrgAdmin = orgRole.Any(x => (x.RoleKey?.Equals("orgAdmin", StringComparison.InvariantCultureIgnoreCase) ?? false) && (x.Role?.Equals("org_admin", StringComparison.InvariantCultureIgnoreCase) ?? false));

						if (orgRole.Any(x => (x.RoleKey?.Equals("orgAdmin", StringComparison.InvariantCultureIgnoreCase) ?? false) && (x.Role?.Equals("financial_billing", StringComparison.InvariantCultureIgnoreCase) ?? false)))
						{
							org.Roles.Add(OrganizationRole.FinancialBilling);
						}
						if (orgRole.Any(x => (x.RoleKey?.Equals("orgAdmin", StringComparison.InvariantCultureIgnoreCase) ?? false) && (x.Role?.Equals("financial_client_admin", StringComparison.InvariantCultureIgnoreCase) ?? false)))
						{
							org.Roles.Add(OrganizationRole.FinancialClientAdmin);
						}
						if (orgRole.Any(x => (x.RoleKey?.Equals("orgAdmin", StringComparison.InvariantCultureIgnoreCase) ?? false) && (x.Role?.Equals("org_role_granter", StringComparison.InvariantCultureIgnoreCase) ?? false)))
						{
							org.Roles.Add(OrganizationRole.OrgRoleGranter);
						}
						if (orgRole.Any(x => (x.RoleKey?.Equals("orgAdmin", StringComparison.InvariantCultureIgnoreCase) ?? false) && (x.Role?.Equals("website_admin", StringComparison.InvariantCultureIgnoreCase) ?? false)))
						{
							org.Roles.Add(OrganizationRole.WebsiteAdmin);
						}

						// The server role "venue_deleter" is the one mapped to OrgSettingsAdmin.
						if (orgRole.Any(x => (x.RoleKey?.Equals("orgAdmin", StringComparison.InvariantCultureIgnoreCase) ?? false) && (x.Role?.Equals("venue_deleter", StringComparison.InvariantCultureIgnoreCase) ?? false)))
						{
							org.Roles.Add(OrganizationRole.OrgSettingsAdmin);
						}

						orgPermission.Add(org);
					}
				}
			}
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
			}

			return orgPermission;
		}

		#endregion

		#region UpdateUserPreferencesAsync

		/// <summary>
		/// Returns the server's reply to the update, not the refreshed list, and any error from the
		/// refresh reaches the caller.
		/// </summary>
		public virtual async Task<UserPreference> UpdateUserPreferencesAsync(UserPreferenceRequest userPreferenceRequest)
		{
			var preferencesResult = await apiProvider.UpdateUserPreferencesAsync(userPreferenceRequest);

			//Invalidate cached preferences
			await GetUserPreferencesAsync(true);

			return preferencesResult;
		}

		/// <summary>
		/// Unlike the user and persona getters, API errors here are not caught and reach the
		/// caller. Fetched lists are cached for one day.
		/// </summary>
		public virtual async Task<List<UserPreference>> GetUserPreferencesAsync(bool forceUpdate = false)
		{
			List<UserPreference> preferences = default;
			try
			{
				preferences = await secureCache.GetObject<List<UserPreference>>(CacheUserPreferencesKey);
			}
			catch (Exception)
			{
				// Cache may not exist
			}

			if (forceUpdate || preferences is null)
			{
				preferences = await apiProvider.GetUserPreferencesAsync();
				if (preferences != null)
				{
					//Preferences found, save it to the cache
					await secureCache.InsertObject(CacheUserPreferencesKey, preferences, TimeSpan.FromDays(1));
				}
			}


			return preferences;
		}

		#endregion

		#region LogOutAsync

		public virtual async Task LogOutAsync()
		{
			await InvalidateAuthenticationAsync();

			OnLogOutSuccess();
		}
		/// <summary>
		/// Revoke errors are only reported, so the local caches are still cleared even when the
		/// server cannot be reached.
		/// </summary>
		protected virtual async Task InvalidateAuthenticationAsync()
		{
			await ExecuteSignOutDependentTasksAsync();

			await RevokeTokenAsync();

			await InvalidateCacheDataAsync();
		}

		/// <summary>
		/// Clears the token, user, personas, preferences and developer-mode password from the
		/// secure cache, one after another.
		/// </summary>
		protected virtual async Task InvalidateCacheDataAsync()
		{
			await InvalidateTokenAsync();
			await InvalidateAuthenticatedUserAsync();
			await InvalidateAuthenticatedUserPersonasAsync();
			await InvalidateAuthenticatedUserPreferencesAsync();
			await InvalidateDeveloperModePasswordAsync();
		}

		protected virtual async Task RevokeTokenAsync()
		{
			try
			{
				await apiProvider.SignOutAsync();
			}
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
			}
		}

		protected virtual async Task InvalidateTokenAsync()
		{
			await secureCache.InvalidateObject<OAuthTokenResponse>(CacheAccessTokenKey);
			await secureCache.InvalidateObject<string>(CacheRefreshAccessTokenKey);
		}

		protected virtual async Task InvalidateAuthenticatedUserAsync()
		{
			await secureCache.InvalidateObject<OAuthUser>(CacheAuthenticatedUserKey);
		}

		protected virtual async Task InvalidateAuthenticatedUserPersonasAsync()
		{
			await secureCache.InvalidateObject<List<Persona>>(CacheUserPersonasKey);
		}

		protected virtual async Task InvalidateAuthenticatedUserPreferencesAsync()
		{
			await secureCache.InvalidateObject<List<UserPreference>>(CacheUserPreferencesKey);
		}

		protected virtual async Task InvalidateDeveloperModePasswordAsync()
		{
			await secureCache.InvalidateObject<string>("CacheDeveloperModePasswordKey");
		}

		/// <summary>
		/// Ordered by key, so SignOutPhase.Token (0) runs before any higher phase. Each failure is
		/// wrapped and reported, and the loop goes on to the next task.
		/// </summary>
		protected virtual async Task ExecuteSignOutDependentTasksAsync()
		{
			var sortedKvp = SignOutDependentTasks
						.OrderBy(kvp => kvp.Key);

			foreach (var kvp in sortedKvp)
			{
				try
				{
					await (kvp.Value?.Invoke() ?? Task.CompletedTask);
				}
				catch (Exception ex)
				{
					new Exception("Unable to execute sign-out task", ex).ReportNonFatalException();
				}
			}
		}

		#endregion

		#region Events

		protected virtual void OnLogOutSuccess()
		{
			LogOutSuccess?.Invoke(this, new LogOutSuccessEventArgs("See you soon!"));
		}

		/// <summary>
		/// Removes both the access and refresh keys before writing, so any earlier cached refresh
		/// token is gone after a save.
		/// </summary>
		public virtual async Task SaveTokenAsync(OAuthTokenResponse token)
		{
			await InvalidateTokenAsync();
			await secureCache.InsertObject(CacheAccessTokenKey, token);
		}

		protected virtual async Task SaveAuthenticatedUserAsync(OAuthUser user)
		{
			await secureCache.InsertObject(CacheAuthenticatedUserKey, user);
		}

		/// <summary>
		/// The self persona is the first one whose Type matches AppRes.self, ignoring case. If none
		/// matches, null is written under the self key.
		/// </summary>
		protected virtual async Task SaveAuthenticatedUserPersonasAsync(List<Persona> personas)
		{
			await secureCache.InsertObject(CacheUserPersonasKey, personas);

			//Self persona
			var self = personas.FirstOrDefault(x => x.Type.Equals(AppRes.self, StringComparison.InvariantCultureIgnoreCase));
			await secureCache.InsertObject(CacheUserSelfPersonaKey, self);
		}

		protected virtual void OnAuthenticationError(Exception ex)
		{
			AuthenticationError?.Invoke(this, new AuthenticationErrorEventArgs(ex));
		}

		/// <summary>
		/// Clearing the flag allows a later unauthorized response to notify and log out again.
		/// </summary>
		protected virtual void OnAuthenticationSuccess(OAuthUser user, List<Persona> personas)
		{
			UnauthorizedUserNotified = false;

			AuthenticationSuccess?.Invoke(this, new AuthenticationSuccessEventArgs(user, personas));
		}

		/// <summary>
		/// The lock cannot span an await, so only the check-and-set happens inside it and the event
		/// and logout run after. Nothing happens unless the app is Ready. The flag is set only when
		/// a handler is attached, so with none attached every call while Ready logs out.
		/// </summary>
		public async Task NotifyUnauthorizedUser()
		{
			lock (lockSection)
			{
				bool appIsReady = stateManager.CurrentAppState == AppState.Ready;
				if (UnauthorizedUserNotified || !appIsReady)
				{
					return;
				}

				if (UnauthorizedUserError != null)
				{
					UnauthorizedUserNotified = true;
				}
			}

			UnauthorizedUserError?.Invoke(this, new UnauthorizedUserEventArgs());

			await LogOutAsync();
		}

		#endregion

	}

}
