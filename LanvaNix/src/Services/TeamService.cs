/*
 * Fetches team data from remote providers and caches the results in two layers: in-process
 * dictionaries hold team objects and team info, and an IBlobCache holds most other results under a
 * key prefix plus an id, with expiry taken from RemoteConfig. Most read methods share one pattern:
 * unless forceUpdate is set, they try the cache and treat any read error as a miss, and otherwise
 * they fetch and insert. Loaded teams pass through a permission step before they are stored.
 * GetTeamsPolicyCheckAsync merges cached and fresh policy checks, and
 * TeamPermissionService.SetTeamPermissions applies them to each team. A logout event clears the
 * listed blob cache types and replaces the local dictionaries.
 */
namespace LanvaNix.Services
{
	using Akavache;
	using CommunityToolkit.Mvvm.Messaging;
	using DevExpress.Maui.Controls;
	using DevExpress.Maui.Core;
	using LanvaNix._Common;
	using LanvaNix.Extensions;
	using LanvaNix.ExtensionMethods;
	using LanvaNix.Services.Authentication;
	using LanvaNix.Services.Model;
	using LanvaNix.Services.Models;
	using System;
	using System.Collections;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.ComponentModel.Design;
	using System.Diagnostics.Metrics;
	using System.Linq;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Reactive.Linq;
	using System.Runtime.CompilerServices;
	using System.Security.AccessControl;
	using System.Threading.Tasks;

	/// <summary>
	/// The cache access helpers are protected virtual and return Tasks, so a subclass can swap the
	/// in-memory team store for an asynchronous one without changing callers.
	/// </summary>
	public class TeamService
	{
		#region Constants

		/// <summary>
		/// nameof makes each key's value equal to its identifier, and entries are stored under that
		/// prefix joined with an id, so CacheGameStatsKey with game "42" becomes
		/// "CacheGameStatsKey42".
		/// </summary>
		public const string CacheMyTeamsKey = nameof(CacheMyTeamsKey);
		public const string CacheTeamFanBannerShowKey = nameof(CacheTeamFanBannerShowKey);
		public const string CacheSportStatModulesKey = nameof(CacheSportStatModulesKey);
		public const string CacheGameStatsKey = nameof(CacheGameStatsKey);
		public const string CacheTeamStatsKey = nameof(CacheTeamStatsKey);
		public const string CachePlayerStatsKey = nameof(CachePlayerStatsKey);
		public const string CacheSeasonStandingsKey = nameof(CacheSeasonStandingsKey);
		public const string CachePlayerGameStatsKey = nameof(CachePlayerGameStatsKey);
		public const string CacheFavoriteTeamBannerShowKey = nameof(CacheFavoriteTeamBannerShowKey);
		public const string CacheTeamPhotoGalleriesKey = nameof(CacheTeamPhotoGalleriesKey);
		public const string CacheTeamPhotoGalleryKey = nameof(CacheTeamPhotoGalleryKey);
		public const string CacheTeamVideoGalleriesKey = nameof(CacheTeamVideoGalleriesKey);
		public const string CacheTeamVideoGalleryKey = nameof(CacheTeamVideoGalleryKey);
		public const string CacheGameInfoKey = nameof(CacheGameInfoKey);
		public const string CacheGamePlayKey = nameof(CacheGamePlayKey);
		public const string CacheGameDetailInfoKey = nameof(CacheGameDetailInfoKey);
		public const string CacheTeamRosterPersonasKey = nameof(CacheTeamRosterPersonasKey);
		/// <summary>
		/// This prefix is joined with a team Id to give one PolicyCheck entry per team, and
		/// GetTeamsPolicyCheckAsync matches those entries back to teams by Resource.Id.
		/// </summary>
		public const string CacheTeamPermissions = nameof(CacheTeamPermissions);

		#endregion Constants

		#region Fields

		protected AuthenticationService authenticationService;
		protected SETeamsRefitProviderService teamRefitProvider;
		protected TeamServiceSERefitProviderService teamServiceSEProvider;
		/// <summary>
		/// Blob cache for serialized results; team objects and TeamInfo are kept in the
		/// dictionaries below instead.
		/// </summary>
		protected IBlobCache memoryCache;
		protected TeamPermissionService teamPermissionService;

		/// <summary>
		/// Holds the in-flight org-feature fetch for each org id, so concurrent callers for the
		/// same org await the shared stored task; an entry is removed once its task has been
		/// awaited.
		/// </summary>
		private readonly ConcurrentDictionary<int, Task<List<OrgFeature>>> OrgFeaturesConcurrentDictionary = new();

		#endregion Fields

		#region Properties

		/// <summary>
		/// Team objects keyed by team Id with no expiry; entries live until they are overwritten,
		/// removed on delete, or the whole dictionary is replaced by InvalidateTeamLocalCache.
		/// </summary>
		protected ConcurrentDictionary<string, TSTeam> TeamCache { get; private set; }
		/// <summary>
		/// Keyed by the id passed to TeamInfoAsync and written only there; it has no expiry and is
		/// dropped only when InvalidateTeamLocalCache replaces it.
		/// </summary>
		protected Dictionary<string, TeamInfo> TeamInfoCache { get; private set; }

		#endregion Properties

		#region Constructors

		public TeamService(SETeamsRefitProviderService teamRefitProvider,
			IBlobCache memoryCache,
			AuthenticationService authenticationService,
			TeamServiceSERefitProviderService teamServiceSEProvider,
			TeamPermissionService teamPermissionService)
		{
			// Every dependency is required, and a null one fails construction with
			// ArgumentNullException rather than failing later on first use.
			this.teamRefitProvider = teamRefitProvider ?? throw new ArgumentNullException(nameof(teamRefitProvider));
			this.memoryCache = memoryCache ?? throw new ArgumentNullException(nameof(memoryCache));
			this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
			this.teamServiceSEProvider = teamServiceSEProvider ?? throw new ArgumentNullException(nameof(teamServiceSEProvider));
			this.teamPermissionService = teamPermissionService ?? throw new ArgumentNullException(nameof(teamPermissionService));

			TeamCache = new ConcurrentDictionary<string, TSTeam>();
			TeamInfoCache = new Dictionary<string, TeamInfo>();

			// Subscribe to logout event
			this.authenticationService.LogOutSuccess -= OnLogoutSuccess;
			// Together with the removal just before it, this leaves this instance's handler
			// attached once. The handler then fires InvalidateMyTeamsAsync on every successful
			// logout.
			this.authenticationService.LogOutSuccess += OnLogoutSuccess;
		}

		#endregion Constructors

		#region Events

		/// <summary>
		/// Raised after CreateTeamAsync has stored the new team in TeamCache, so a handler that
		/// looks it up by Id finds it.
		/// </summary>
		public event EventHandler<TSTeam> TeamCreated;
		/// <summary>
		/// Carries the deleted team's Id and is raised only after the provider reports success and
		/// the team is removed from TeamCache.
		/// </summary>
		public event EventHandler<string> TeamDeleted;

		#endregion Events

		#region Methods

		#region Data Access Methods

		public virtual async Task<TSTeam> CreateTeamAsync(TSTeam request)
		{
			// The created team is cached and announced as the provider returns it, without the
			// permission step that GetMyTeamsAsync and GetTeamByIdAsync apply.
			var result = await this.teamRefitProvider.CreateTeamAsync(request);
			await AddTeamToCache(result);
			TeamCreated?.Invoke(this, result);
			return result;
		}

		public virtual async Task<IEnumerable<TSTeam>> SearchTeamsAsync(string q, int page, int perPage)
		{
			// Search uses the narrower two-system originator list and caches nothing, so every
			// call reaches the provider.
			var team = await this.teamRefitProvider.SearchTeamsAsync(q, page, perPage, GetDefaultSearchOriginatorSystems());

			return team;
		}

		public virtual async Task<BaseResponse<List<TSTeam>>> GetMyTeamsAsync(int page = 1, int itemsPerPage = 25, List<string> originatorSystems = null)
		{
			// A null list means the default three systems; an explicit empty list is passed
			// through unchanged.
			if (originatorSystems == null)
			{
				originatorSystems = GetDefaultOriginatorSystems();
			}

			var result = await this.teamRefitProvider.GetMyTeamsAsync(page, itemsPerPage, originatorSystems);
			// The permission step runs only when the page has at least one entry; null responses,
			// null results and empty pages skip straight to caching.
			if (result?.Result?.Count > 0)
			{
				var teams = result.Result.Where(team => team != null).ToList();
				// Policy checks are gathered once for the whole page, then each team's permissions
				// are set in parallel with the same user permission, profile and policy list.
				var teamsPolicyList = await GetTeamsPolicyCheckAsync(teams);
				var userPermission = await authenticationService.GetUserPermissionAsync();
				var profile = await authenticationService.GetAuthenticatedUserAsync();
				await Task.WhenAll(teams.Select(team => teamPermissionService.SetTeamPermissions(userPermission, profile, team, teamsPolicyList, this)));
			}

			// The same team instances that went through SetTeamPermissions are stored by Id;
			// AddTeamsToCache ignores a null list and any team without an Id.
			await AddTeamsToCache(result?.Result);

			return result;
		}

		public void PreloadTeamInformation(List<TSTeam> teams)
		{
			if (teams == null)
				return;

			// The combined task is not awaited, so this method returns before any preload finishes
			// and never sees their exceptions.
			Task.WhenAll(teams.Where(team => team != null)
				.Select(team => ProcessTeamDataAsync(team))
				.ToList());
		}

		/// <summary>
		/// Used only for preloading: it warms the blob-cached menu items for one team and discards
		/// the result.
		/// </summary>
		private async Task ProcessTeamDataAsync(TSTeam team)
		{
			if (team == null)
				return;

			// Preload menu items
			await GetTeamMenuItemsAsync(team);
		}

		/// <summary>
		/// Applies permissions to the given team in place, stores it in TeamCache and returns the
		/// same instance. forceReload is passed on so the policy cache can be bypassed for this
		/// team.
		/// </summary>
		public async Task<TSTeam> GetTeamDetailsPermissions(TSTeam team, bool forceReload = false)
		{
			// Get permissions 
			var userPermission = await authenticationService.GetUserPermissionAsync();
			var profile = await authenticationService.GetAuthenticatedUserAsync();
			var teamsPolicyList = await GetTeamsPolicyCheckAsync(new(1) { team }, forceReload);
			await teamPermissionService.SetTeamPermissions(userPermission, profile, team, teamsPolicyList, this);
			// Update cache with updated permissions
			await AddTeamsToCache(new[] { team });
			return team;
		}

		/// <summary>
		/// Asks for all actions ("*") that one persona has on one team within an org; the result is
		/// not cached, unlike GetTeamsPolicyCheckAsync.
		/// </summary>
		public virtual async Task<PolicyCheckPrincipal> GetIndividualPolicyCheckAsync(string teamId, int personaId, int orgId)
		{
			var request = new PolicyCheckRequest
			{
				ResourcePrincipal = new ResourcePrincipal
				{
					ResourceType = "persona",
					ResourceId = personaId
				},
				Resources = new List<PermissionResource>
				{
					new()
					{
						ResourceDetails = new ResourceDetails()
						{
							ResourceType = "team",
							ResourceId = teamId
						},
						RequestedActions = "*",
						ResourceContext = new ResourceContext
						{
							OrganizationId = orgId
						}
					}
				}
			};

			var result = await teamRefitProvider.GetPolicyCheckPrincipalAsync(request);
			return result;
		}

		public virtual async Task<List<PolicyCheck>> GetTeamsPolicyCheckAsync(List<TSTeam> teams, bool forceReload = false)
		{
			try
			{
				// A null or empty list returns an empty result without touching the cache or the
				// network.
				if (teams == null || teams.Count == 0)
					return [];

				System.Collections.Generic.IEnumerable<PolicyCheck> cachedTeamsPolicyList = [];
				try
				{
					// Reads every cached PolicyCheck, not just those for the requested teams;
					// matching by Id happens afterwards.
					cachedTeamsPolicyList = await memoryCache.GetAllObjects<PolicyCheck>();
				}
				catch (Exception ex)
				{
					ex.ReportNonFatalException();
					// If the cache cannot be read, no policies are returned at all, and callers
					// then set permissions with an empty list.
					return [];
				}
				// Only teams that are not already in the cache need an API call.

				var mismatchedTeams = forceReload ? teams :
						teams.Where(t => t != null &&
						cachedTeamsPolicyList.All(p => !(t?.Id).EqualsIgnoreCase(p?.Resource?.Id)))
						.ToList();

				// When no team lacks a cached policy, the cached entries are returned, filtered to
				// the requested Ids without regard to case. With forceReload the mismatched list
				// is the whole non-empty input, so this shortcut never applies.
				if (mismatchedTeams == null || mismatchedTeams.Count == 0)
					return cachedTeamsPolicyList.Where(p => teams.Any(t => (t?.Id).EqualsIgnoreCase(p?.Resource?.Id))).ToList();

				// The request holds one resource per non-null team, ordered by OrgId, and a team
				// with no OrgId is sent with organization 0.
				var policyCheckRequest = new PolicyCheckRequest
				{
					Resources = mismatchedTeams.Where(team => team != null)
					.OrderBy(team => team.OrgId)
					.Select(team => new PermissionResource()
					{
						ResourceDetails = new ResourceDetails()
						{
							ResourceType = "team",
							ResourceId = team.Id
						},
						RequestedActions = "*",
						ResourceContext = new ResourceContext
						{
							OrganizationId = team.OrgId.GetValueOrDefault()
						}
					})
					.ToList()
				};

				List<PolicyCheck> nPolicies;

				try
				{
					// A failed remote call becomes an empty list, so the method still returns
					// whatever cached policies match.
					nPolicies = await teamRefitProvider.GetPolicyCheckAsync(policyCheckRequest);
				}
				catch (Exception ex)
				{
					ex.ReportNonFatalException();
					nPolicies = [];
				}

				// Each policy with a Resource is stored under the team-permissions prefix plus its
				// resource Id and expires after the configured hours. A failed insert is reported
				// and skipped, and the other inserts continue.
				foreach (var tp in nPolicies.Where(p => p?.Resource is not null))
				{
					try
					{
						//# Always update the cache with the latest team stuff
						await memoryCache.InsertObject(CacheTeamPermissions + tp.Resource.Id, tp, TimeSpan.FromHours(RemoteConfig.Current.CacheTeamPermissionsForXHours));
					}
					catch (Exception ex)
					{
						ex.ReportNonFatalException();
					}
				}

				// The fresh list is returned directly only when every requested team was fetched
				// and each got a policy; for example, 3 teams with none cached and 3 policies
				// back. Any partial result falls through to the merge below.
				if (nPolicies.Count == mismatchedTeams.Count && mismatchedTeams.Count == teams.Count)
				{
					return nPolicies;
				}

				try
				{
					// Get any teams that were not in the mismatched policy checks but are in the cachedTeamsPolicyList
					var existingPolicies = await memoryCache.GetAllObjects<PolicyCheck>();

					return existingPolicies.Where(p => teams.Any(t => (t?.Id).EqualsIgnoreCase(p?.Resource?.Id))).ToList();
				}
				catch (Exception ex)
				{
					ex.ReportNonFatalException();

					// If the re-read fails, the fresh policies are combined with the earlier
					// snapshot. Distinct uses PolicyCheck's own equality, and this fallback is not
					// filtered by team Id.
					return nPolicies.Concat(cachedTeamsPolicyList).Distinct()
						.ToList();
				}
			}
			catch (Exception ex)
			{
				// Any other failure in the method is reported and yields an empty list instead of
				// throwing.
				ex.ReportNonFatalException();
				return [];
			}
		}

		public virtual async Task<TSTeam> GetTeamByIdAsync(string teamId, bool forceUpdate = false)
		{
			// A null, empty or whitespace id returns null before any cache lookup or remote call.
			if (string.IsNullOrWhiteSpace(teamId))
				return null;

			TSTeam team = null;
			if (!forceUpdate)
			{
				// Only the in-process TeamCache is consulted here; the blob cache is not used for
				// team objects.
				team = await GetTeamFromCache(teamId);
			}

			if (team == null)
			{
				// Cache miss. Fetch from data provider.
				team = await this.teamRefitProvider.GetTeamAsync(teamId, true);

				// Passing forceReload true makes the fetched team ignore cached policy checks, so
				// its permissions come from a fresh policy request.
				team = await GetTeamDetailsPermissions(team, true);

				await AddTeamToCache(team);
			}

			return team;
		}

		public virtual async Task<TSTeam> UpdateTeamInfoAsync(TSTeam request, string teamId)
		{
			// The updated team is stored by its Id, replacing whatever was cached for that team.
			var updateResult = await this.teamRefitProvider.UpdateTeamInfoAsync(request, teamId);
			await AddTeamToCache(updateResult);
			return updateResult;
		}

		public virtual async Task<bool> DeleteTeamAsync(string teamId)
		{
			var response = await this.teamRefitProvider.DeleteTeamAsync(teamId);

			// Success means the provider returned TaskStatus.RanToCompletion; any other status
			// leaves the cache unchanged and raises no event.
			var success = response == TaskStatus.RanToCompletion;
			if (success)
			{
				await RemoveTeamFromCache(teamId);
				TeamDeleted?.Invoke(this, teamId);
			}

			return success;
		}

		public virtual async Task<TeamInfo> TeamInfoAsync(string nginteamId, bool forceUpdate = false)
		{
			if (!forceUpdate)
			{
				// A null id makes this Dictionary lookup throw ArgumentNullException.
				if (TeamInfoCache.TryGetValue(nginteamId, out var value))
				{
					return value;
				}
			}

			var response = await teamRefitProvider.GetTeamInfoAsync(nginteamId);
			// A null response is not stored, so the next call for the same id goes back to the
			// provider.
			if (response != null)
			{
				TeamInfoCache[nginteamId] = response;
			}

			return response;
		}

		public virtual async Task<List<SeasonedRosteredMember>> GetTeamRosterPersonasAsync(TSTeam team, bool forceUpdate = false)
		{
			// An ArgumentNullException is also thrown for a team whose Rosters is null or empty,
			// not only for a null team.
			if (team == null || team.Rosters == null || !team.Rosters.Any())
			{
				throw new ArgumentNullException(nameof(team), "The team object cannot be null.");
			}

			// The first roster's Id serves as both the cache key suffix and the request id; the
			// team Id is used only when that roster has no Id.
			var rosterSeasonId = team.Rosters?.FirstOrDefault()?.Id ?? team?.Id;

			List<SeasonedRosteredMember> result = null;
			if (!forceUpdate)
			{
				try
				{
					// Akavache's GetObject throws when a key is absent or expired, so the catch
					// below turns a plain miss into null and a fetch follows.
					result = await memoryCache.GetObject<List<SeasonedRosteredMember>>(CacheTeamRosterPersonasKey + rosterSeasonId);
				}
				catch
				{
					result = null;
				}
			}

			if (result == null)
			{
				result = await teamServiceSEProvider.GetTeamRosterPersonasAsync(rosterSeasonId);
				// Whatever the provider returns is stored, with an expiry in minutes from
				// RemoteConfig.
				await memoryCache.InsertObject(CacheTeamRosterPersonasKey + rosterSeasonId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamRosterPersonasForXMinutes));
			}

			return result;
		}

		public virtual async Task<GameDetailInfo> GetGameDetailInfoAsync(string gameId, bool forceUpdate = false)
		{
			// A blank game id returns null and leaves the cache untouched.
			if (string.IsNullOrWhiteSpace(gameId))
			{
				return null;
			}

			GameDetailInfo result = null;
			if (!forceUpdate)
			{
				try
				{
					result = await memoryCache.GetObject<GameDetailInfo>(CacheGameDetailInfoKey + gameId);
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				// The fresh result replaces the cached entry and restarts its expiry window.
				result = await this.teamRefitProvider.GetGameDetailInfoAsync(gameId);
				await memoryCache.InsertObject(CacheGameDetailInfoKey + gameId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheGameDetailInfoForXMinutes));
			}

			return result;
		}

		public virtual async Task<List<GameInterval>> GetGamePlaysAsync(string gameId, bool forceUpdate = false)
		{
			if (string.IsNullOrWhiteSpace(gameId))
			{
				return null;
			}

			List<GameInterval> result = null;
			if (!forceUpdate)
			{
				try
				{
					// The key is the play prefix plus the game id, so each game's intervals are
					// cached separately.
					result = await memoryCache.GetObject<List<GameInterval>>(CacheGamePlayKey + gameId);
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetGamePlaysAsync(gameId);
				await memoryCache.InsertObject(CacheGamePlayKey + gameId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheGamePlaysForXMinutes));
			}

			return result;
		}

		public virtual async Task<List<TeamDetailsMenuItem>> GetTeamMenuItemsAsync(TSTeam team, bool forceUpdate = false)
		{
			if (team == null)
				return null;

			string teamId = team?.Id;
			// The fan flag is "1" for fans and empty otherwise. It is sent with the request
			// together with the app version, but neither is part of the cache key.
			string isFan = team.IsFan() ? "1" : string.Empty;
			string version = AppInfo.Current?.VersionString ?? string.Empty;

			List<TeamDetailsMenuItem> result = null;
			if (!forceUpdate)
			{
				try
				{
					// The key is the literal "CacheTeamMenuItemsKey" plus the team Id, so a cached
					// menu is reused after the fan status or app version changes, until the entry
					// expires.
					result = await memoryCache.GetObject<List<TeamDetailsMenuItem>>("CacheTeamMenuItemsKey" + teamId);
				}
				catch
				{
					result = null;
				}
			}

			if (result != null)
				return result;

			result = await this.teamRefitProvider.TeamDetailsMenuItemsAsync(teamId, version, isFan);

			// Only a non-null menu is cached, so a null response is retried on the next call.
			if (result != null)
			{
				await memoryCache.InsertObject("CacheTeamMenuItemsKey" + teamId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamMenuItemsForXMinutes));
			}

			return result;
		}

		public virtual async Task<TeamStats> GetRalradexTeamStatsAsync(List<StatModules> sportStatModules, string teamId, int seasonTeamId, int subSeasonId, bool forceUpdate = false)
		{
			// Without stat modules the method returns null and neither reads the cache nor calls
			// the provider.
			if (sportStatModules != null)
			{
				var ids = sportStatModules.Select(item => item.Id).ToList();

				TeamStats result = null;
				if (!forceUpdate)
				{
					try
					{
						// The cache key uses only teamId, so a cached entry is returned whatever
						// seasonTeamId, subSeasonId or modules are passed, until it expires.
						result = await memoryCache.GetObject<TeamStats>(CacheTeamStatsKey + teamId);
					}
					catch
					{
						result = null;
					}
				}

				if (result == null || forceUpdate)
				{
					// The provider is queried by the module ids and the season ids, not by teamId,
					// which serves only as the cache key.
					result = await this.teamRefitProvider.GetRalradexTeamStatsAsync(ids, seasonTeamId, subSeasonId);
					await memoryCache.InsertObject(CacheTeamStatsKey + teamId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamStatsForXMinutes));
				}

				return result;
			}

			return null;
		}

		public virtual async Task<List<Stat>> GetRalradexPlayerStatsAsync(List<StatModules> sportStatModules, string teamId, int teamInsId, int subSeasonId, bool forceUpdate = false)
		{
			if (sportStatModules != null)
			{
				var ids = sportStatModules.Select(item => item.Id).ToList();

				List<Stat> result = null;
				if (!forceUpdate)
				{
					try
					{
						// As with team stats, only teamId forms the key; teamInsId and subSeasonId
						// affect the fetch but not which cached entry is returned.
						result = await memoryCache.GetObject<List<Stat>>(CachePlayerStatsKey + teamId);
					}
					catch
					{
						result = null;
					}
				}

				if (result == null || forceUpdate)
				{
					result = await this.teamRefitProvider.GetRalradexPlayerStatsAsync(ids, teamInsId, subSeasonId);
					await memoryCache.InsertObject(CachePlayerStatsKey + teamId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CachePlayerStatsForXMinutes));
				}

				return result;
			}

			return null;
		}

		public virtual async Task<List<PlayerGameStats>> GetPlayerGameStatsAsync(List<StatModules> sportStatModules, string playerId, bool forceUpdate = false)
		{
			if (sportStatModules != null)
			{
				var ids = sportStatModules.Select(item => item.Id).ToList();

				List<PlayerGameStats> result = null;
				if (!forceUpdate)
				{
					try
					{
						// Keyed by player id alone, so a cached list is returned regardless of the
						// module ids passed.
						result = await memoryCache.GetObject<List<PlayerGameStats>>(CachePlayerGameStatsKey + playerId);
					}
					catch
					{
						result = null;
					}
				}

				if (result == null || forceUpdate)
				{
					result = await this.teamRefitProvider.GetPlayerGameStatsAsync(ids, playerId);
					await memoryCache.InsertObject(CachePlayerGameStatsKey + playerId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CachePlayerGameStatsForXMinutes));
				}

				return result;
			}

			return null;
		}

		public virtual async Task<List<StatModules>> GetStatModulesAsync(int sportId, bool forceUpdate = false)
		{
			List<StatModules> result = null;
			if (!forceUpdate)
			{
				try
				{
					// The key is the prefix followed by the sport id, so sport 3 gives
					// "CacheSportStatModulesKey3".
					result = await memoryCache.GetObject<List<StatModules>>($"{CacheSportStatModulesKey}{sportId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetStatModulesAsync(sportId);
				// A fixed one-day expiry is used here instead of a RemoteConfig setting.
				await memoryCache.InsertObject($"{CacheSportStatModulesKey}{sportId}", result, TimeSpan.FromDays(1));
			}

			return result;
		}


		public virtual async Task<GameStats> GetGameStatsAsync(string gameId, bool forceUpdate = false)
		{
			GameStats result = null;
			if (!forceUpdate)
			{
				try
				{
					// No guard on gameId, so a null or blank id still reads and writes a key made
					// of the prefix alone.
					result = await memoryCache.GetObject<GameStats>(CacheGameStatsKey + gameId);
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetGameStatsAsync(gameId);
				await memoryCache.InsertObject(CacheGameStatsKey + gameId, result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheGameStatsForXMinutes));
			}

			return result;
		}

		/// <summary>
		/// Get program season team stats 
		/// </summary>
		public virtual async Task<List<ProgramSeasonTeamStats>> GetProgramSeasonTeamStatsAsync(string programOriginatorId, bool forceUpdate = false)
		{
			List<ProgramSeasonTeamStats> result = null;
			if (!forceUpdate)
			{
				try
				{
					// The prefix is a literal string, not one of the class constants.
					result = await memoryCache.GetObject<List<ProgramSeasonTeamStats>>($"{"CacheProgramSeasonTeamStatsKey"}{programOriginatorId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetProgramSeasonTeamStatsAsync(programOriginatorId);
				// The expiry reuses the player-stats setting from RemoteConfig.
				await memoryCache.InsertObject($"{"CacheProgramSeasonTeamStatsKey"}{programOriginatorId}", result, TimeSpan.FromMinutes(RemoteConfig.Current.CachePlayerStatsForXMinutes));
			}
			return result;
		}

		public virtual async Task<List<OrgFeature>> GetOrgFeaturesAsync(TSTeam team, bool forceUpdate = false)
		{
			var orgId = team?.OrgDetails?.Id;
			// A missing org, or an org id of zero or less, returns an empty list without touching
			// the cache or the network.
			if (orgId is null or <= 0) return [];

			// The org id comes before the suffix, so org 17 gives "17CacheOrgFeaturesKey".
			var orgFeaturesCacheKey = $"{orgId}{"CacheOrgFeaturesKey"}";
			if (!forceUpdate)
			{
				try
				{
					var orgFeatures = await memoryCache.GetObject<List<OrgFeature>>(orgFeaturesCacheKey);
					if (orgFeatures is not null) return orgFeatures;
				}
				catch (Exception e)
				{
					// A failed cache read is reported and then treated as a miss, so the fetch
					// below runs.
					e.ReportNonFatalException();
				}
			}

			// Avoid concurrent API calls to the endpoint, only make one API call for any retuning requests
			var result = await OrgFeaturesConcurrentDictionary.GetOrAdd(orgId.Value, CallOrgFeaturesEndpoint);
			// Removing the entry after the await stops a completed task being reused forever; once
			// the blob entry expires, the next call fetches again.
			OrgFeaturesConcurrentDictionary.TryRemove(orgId.Value, out _);
			return result;

			async Task<List<OrgFeature>> CallOrgFeaturesEndpoint(int orgId)
			{
				var result = await teamRefitProvider.GetOrgFeaturesAsync(orgId);
				// A null response is cached as an empty list, so an org with no features is not
				// re-fetched on every call.
				result ??= [];
				// Falls back to a 5-minute expiry when RemoteConfig.Current is null.
				var refreshFrequency = TimeSpan.FromMinutes(RemoteConfig.Current?.CacheOrgFeaturesForXMinutes ?? 5);
				await memoryCache.InsertObject(orgFeaturesCacheKey, result, refreshFrequency);
				return result;
			}
		}

		public virtual async Task<List<ProgramSeasonPlayerStat>> GetProgramSeasonPlayerStatsAsync(string programOriginatorId, bool forceUpdate = false)
		{
			List<ProgramSeasonPlayerStat> result = null;
			if (!forceUpdate)
			{
				try
				{
					result = await memoryCache.GetObject<List<ProgramSeasonPlayerStat>>($"{"CacheProgramSeasonPlayerStatsKey"}{programOriginatorId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetProgramSeasonPlayerStatsAsync(programOriginatorId);
				await memoryCache.InsertObject($"{"CacheProgramSeasonPlayerStatsKey"}{programOriginatorId}", result, TimeSpan.FromMinutes(RemoteConfig.Current.CachePlayerStatsForXMinutes));
			}

			return result;
		}

		public virtual async Task<List<RalradexStanding>> GetRalradexStandingsAsync(int subSeasonId, int teamInstanceId, bool forceUpdate = false)
		{
			List<RalradexStanding> result = null;
			if (!forceUpdate)
			{
				try
				{
					// Keyed by team instance only, so subSeasonId does not change which cached
					// standings are returned.
					result = await memoryCache.GetObject<List<RalradexStanding>>($"{CacheSeasonStandingsKey}{teamInstanceId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetRalradexStandingsAsync(subSeasonId, teamInstanceId);
				await memoryCache.InsertObject($"{CacheSeasonStandingsKey}{teamInstanceId}", result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamStandingsForXMinutes));
			}

			return result;
		}

		public virtual async Task<List<ProgramStanding>> GetProgramStandingsAsync(string programOriginatorId, bool forceUpdate = false)
		{
			List<ProgramStanding> result = null;
			if (!forceUpdate)
			{
				try
				{
					// Program standings, teams, divisions and the sport standing module below all
					// share the team-standings expiry from RemoteConfig.
					result = await memoryCache.GetObject<List<ProgramStanding>>($"{"CacheProgramStandingsKey"}{programOriginatorId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetProgramStandingsAsync(programOriginatorId);
				await memoryCache.InsertObject($"{"CacheProgramStandingsKey"}{programOriginatorId}", result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamStandingsForXMinutes));
			}

			return result;
		}

		public virtual async Task<List<ProgramTeam>> GetProgramTeamsAsync(string programOriginatorId, bool forceUpdate = false)
		{
			List<ProgramTeam> result = null;
			if (!forceUpdate)
			{
				try
				{
					// The key is the literal "CacheProgramTeamKey" followed by the program
					// originator id.
					result = await memoryCache.GetObject<List<ProgramTeam>>($"{"CacheProgramTeamKey"}{programOriginatorId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetProgramTeamsAsync(programOriginatorId);
				await memoryCache.InsertObject($"{"CacheProgramTeamKey"}{programOriginatorId}", result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamStandingsForXMinutes));
			}

			return result;
		}

		public virtual async Task<List<ProgramDivision>> GetProgramDivisionsAsync(string programOriginatorId, bool forceUpdate = false)
		{
			List<ProgramDivision> result = null;
			if (!forceUpdate)
			{
				try
				{
					// The key is the literal "CacheProgramDivisionKey" followed by the program
					// originator id.
					result = await memoryCache.GetObject<List<ProgramDivision>>($"{"CacheProgramDivisionKey"}{programOriginatorId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetProgramDivisionsAsync(programOriginatorId);
				await memoryCache.InsertObject($"{"CacheProgramDivisionKey"}{programOriginatorId}", result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamStandingsForXMinutes));
			}

			return result;
		}

		public virtual async Task<StandingModule> GetSportStandingModuleAsync(string sportId, bool forceUpdate = false)
		{
			StandingModule result = null;
			if (!forceUpdate)
			{
				try
				{
					// The sport id is a string here, unlike the int used by GetStatModulesAsync,
					// and keys live under a separate literal prefix.
					result = await memoryCache.GetObject<StandingModule>($"{"CacheStandingModuleKey"}{sportId}");
				}
				catch
				{
					result = null;
				}
			}

			if (result == null || forceUpdate)
			{
				result = await this.teamRefitProvider.GetStandingModuleAsync(sportId);
				await memoryCache.InsertObject($"{"CacheStandingModuleKey"}{sportId}", result, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamStandingsForXMinutes));
			}

			return result;
		}

		public virtual async Task<List<TeamNewsArticle>> GetTeamNewsArticlesAsync(string teamRalradexId, int limit = 1000, int page = 1)
		{
			// News articles are not cached; each call pages straight through the provider.
			var teamNews = await this.teamRefitProvider.GetTeamNewsArticlesAsync(teamRalradexId, limit, page);
			return teamNews;
		}

		public virtual async Task<List<TeamPhotoGallery>> GetTeamPhotoGalleriesAsync(string objectId, string objectType = "team_instance", bool forceUpdate = false)
		{
			// objectType is not part of the key, so two object types that share an objectId share
			// one cached gallery list.
			var key = CacheTeamPhotoGalleriesKey + objectId;
			List<TeamPhotoGallery> response = null;
			if (!forceUpdate)
			{
				try
				{
					response = await memoryCache.GetObject<List<TeamPhotoGallery>>(key);
				}
				catch
				{
					response = null;
				}
			}

			if (response == null || forceUpdate)
			{
				response = await this.teamRefitProvider.GetTeamPhotoGalleriesAsync(objectId, objectType);
				await memoryCache.InsertObject(key, response, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamPhotoGalleriesForXMinutes));
			}

			return response;
		}

		public virtual async Task<List<TeamGalleryPhoto>> GetTeamPhotoGalleryAsync(string galleryId, bool forceUpdate = false)
		{
			// Keyed by gallery id, separate from the gallery-list key built from the object id.
			var key = CacheTeamPhotoGalleryKey + galleryId;
			List<TeamGalleryPhoto> response = null;
			if (!forceUpdate)
			{
				try
				{
					response = await memoryCache.GetObject<List<TeamGalleryPhoto>>(key);
				}
				catch
				{
					response = null;
				}
			}

			if (response == null || forceUpdate)
			{
				response = await this.teamRefitProvider.GetTeamPhotoGalleryAsync(galleryId);
				await memoryCache.InsertObject(key, response, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamPhotoGalleryForXMinutes));
			}

			return response;
		}

		public virtual async Task<List<TeamVideoGallery>> GetTeamVideoGalleriesAsync(string objectId, string objectType = "team_instance", bool forceUpdate = false)
		{
			// As with photo galleries, the key ignores objectType.
			var key = CacheTeamVideoGalleriesKey + objectId;
			List<TeamVideoGallery> response = null;
			if (!forceUpdate)
			{
				try
				{
					response = await memoryCache.GetObject<List<TeamVideoGallery>>(key);
				}
				catch
				{
					response = null;
				}
			}

			if (response == null || forceUpdate)
			{
				response = await this.teamRefitProvider.GetTeamVideoGalleriesAsync(objectId, objectType);
				await memoryCache.InsertObject(key, response, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamVideoGalleriesForXMinutes));
			}

			return response;
		}

		public virtual async Task<List<TeamGalleryVideo>> GetTeamVideoGalleryAsync(string galleryId, bool forceUpdate = false)
		{
			// Keyed by gallery id under the video-gallery prefix.
			var key = CacheTeamVideoGalleryKey + galleryId;
			List<TeamGalleryVideo> response = null;
			if (!forceUpdate)
			{
				try
				{
					response = await memoryCache.GetObject<List<TeamGalleryVideo>>(key);
				}
				catch
				{
					response = null;
				}
			}

			if (response == null || forceUpdate)
			{
				response = await this.teamRefitProvider.GetTeamVideoGalleryAsync(galleryId);
				await memoryCache.InsertObject(key, response, TimeSpan.FromMinutes(RemoteConfig.Current.CacheTeamVideoGalleryForXMinutes));
			}

			return response;
		}

		public virtual async Task<AssetsPresignResponse> PostAssetsPresignAsync(AssetsPresignRequest body)
		{
			var response = await this.teamRefitProvider.PostAssetsPresignAsync(body);
			return response;
		}

		public virtual async Task<TSTeam> PutTeamAvatarImageAsync(string teamId, UpdateTeamAvatarImageRequest body)
		{
			var response = await this.teamRefitProvider.PutTeamAvatarImageAsync(teamId, body);
			// The team returned after the avatar change replaces the cached entry under its Id.
			await AddTeamToCache(response);
			return response;
		}

		public virtual async Task<bool> FavoriteTeamAsync(string teamId, FavoriteTeamRequest request)
		{
			// The favorite state is not cached here; the provider's boolean is passed straight
			// back.
			var result = await this.teamRefitProvider.FavortieTeamAsync(teamId, request);
			return result;
		}

		public virtual async Task<bool> RemoveFavoriteTeamAsync(string teamId)
		{
			var response = await this.teamRefitProvider.RemoveFavortieTeamAsync(teamId);
			// Success is read from the HTTP status code, not from the response body.
			return response.IsSuccessStatusCode;
		}

		/// <summary>
		/// Throttles the fan pop-up per team. The first call stores DateTime.Now with an expiry
		/// equal to the configured window and returns true, and later calls return false until that
		/// entry expires. For example, with a 60-minute window a call at minute 0 returns true, and
		/// calls before minute 60 return false.
		/// </summary>
		public virtual async Task<bool> IsTimeToShowFanPopUpAsync(string teamId, bool forceUpdate = false)
		{
			DateTime? cacheDateTime = null;

			try
			{
				cacheDateTime = await memoryCache.GetObject<DateTime>(CacheTeamFanBannerShowKey + teamId);
			}
			catch
			{
				cacheDateTime = null;
			}

			// Only the presence of the entry matters, not the stored time; forceUpdate restarts
			// the window and always returns true.
			if (!cacheDateTime.HasValue || forceUpdate)
			{
				await memoryCache.InsertObject(CacheTeamFanBannerShowKey + teamId, DateTime.Now, TimeSpan.FromMinutes(RemoteConfig.Current.ShowTeamFanPopUpEveryXMinutes));
				return true;
			}

			return false;
		}

		/// <summary>
		/// The same throttle as the fan pop-up, using its own key prefix and RemoteConfig interval.
		/// </summary>
		public virtual async Task<bool> IsTimeToShowFavoriteTeamPopUpAsync(string teamId, bool forceUpdate = false)
		{
			DateTime? cacheDateTime = null;

			try
			{
				cacheDateTime = await memoryCache.GetObject<DateTime>(CacheFavoriteTeamBannerShowKey + teamId);
			}
			catch
			{
				cacheDateTime = null;
			}

			if (!cacheDateTime.HasValue || forceUpdate)
			{
				await memoryCache.InsertObject(CacheFavoriteTeamBannerShowKey + teamId, DateTime.Now, TimeSpan.FromMinutes(RemoteConfig.Current.ShowFavortieTeamPopUpInXMinutes));
				return true;
			}

			return false;
		}

		public virtual async Task<TeamMessage> PostTeamMessageAsync(PostTeamMessage body)
		{
			var response = await this.teamRefitProvider.PostTeamMessageAsync(body);
			return response;
		}

		public virtual async Task<List<TeamMessage>> GetTeamMessagesAsync(TSTeam team, int page = 1, int perPage = 30, string direction = "desc", string mailFolderName = "Inbox", string orderBy = "messages.created_at")
		{
			// Non-Ralradex teams are requested with the "TeamService::Team" presentation; Ralradex teams
			// send none.
			var presentAs = team.IsRalradexTeam() ? null : "TeamService::Team";
			// The team id sent is team.TeamId(), which may differ from team.Id, and team must be
			// non-null since it is dereferenced here.
			var response = await this.teamRefitProvider.GetTeamMessagesAsync(team.TeamId(), page, perPage, direction, mailFolderName, orderBy, presentAs);
			return response;
		}

		public virtual async Task<TeamMessage> UpdateTeamMessageAsync(int messageId, UpdateTeamMessage body)
		{
			// The updated message is returned as is; messages are not cached.
			var response = await this.teamRefitProvider.UpdateTeamMessageAsync(messageId, body);
			return response;
		}

		#endregion Data Access Methods

		#region Cache Access Methods

		protected virtual Task<TSTeam> GetTeamFromCache(string teamId)
		{
			// A missing id yields a completed task holding null, which callers treat as a cache
			// miss.
			this.TeamCache.TryGetValue(teamId, out TSTeam team);
			return Task.FromResult(team);
		}

		protected virtual Task AddTeamToCache(TSTeam team)
		{
			// A team without an Id cannot be keyed and is skipped silently; otherwise the last
			// write for an Id wins.
			if (team?.Id != null)
			{
				this.TeamCache[team.Id] = team;
			}

			return Task.CompletedTask;
		}

		protected virtual Task AddTeamsToCache(IEnumerable<TSTeam> teams)
		{
			if (teams != null)
			{
				foreach (var team in teams)
				{
					if (team?.Id != null)
					{
						this.TeamCache[team.Id] = team;
					}
				}
			}

			return Task.CompletedTask;
		}

		protected virtual Task RemoveTeamFromCache(string teamId)
		{
			// Removing an id that is not present does nothing.
			this.TeamCache.TryRemove(teamId, out TSTeam team);
			return Task.CompletedTask;
		}

		public virtual async Task<bool> DeleteGalleryMediaItemAsync(string mediaId, bool isVideo)
		{
			var result = await this.teamRefitProvider.DeleteGalleryMediaItemAsync(mediaId, isVideo);
			// True only when the provider reports RanToCompletion.
			return result.Equals(TaskStatus.RanToCompletion);
		}

		public virtual async Task<AWSSignedUrl> PostS3SignedUrlAsync(string s3Key)
		{
			// The signed URL is returned as is, without caching.
			var response = await this.teamRefitProvider.PostS3SignedUrlAsync(s3Key);
			return response;
		}

		public virtual async Task<TeamGalleryMedia> PostGalleryMediaAsync(BaseGalleryMediaRequest body)
		{
			var response = await this.teamRefitProvider.PostGalleryMediaAsync(body);
			return response;
		}

		public virtual async Task<TeamGalleryMedia> UpdateGalleryMediaAsync(BaseGalleryMediaRequest body, string mediaId)
		{
			var response = await this.teamRefitProvider.UpdateGalleryMediaAsync(body, mediaId);
			return response;
		}

		public virtual void InvalidateTeamLocalCache()
		{
			// New empty dictionaries replace the old ones instead of clearing them in place.
			TeamCache = new ConcurrentDictionary<string, TSTeam>();
			TeamInfoCache = new Dictionary<string, TeamInfo>();
		}

		public virtual async Task InvalidateMyTeamsAsync()
		{
			// The same key is invalidated under two types, since a stored entry is tied to the
			// type it was inserted with.
			await memoryCache.InvalidateObject<IList<TSTeam>>(CacheMyTeamsKey);
			await memoryCache.InvalidateObject<IList<TeamInfo>>(CacheMyTeamsKey);
			// Only the types listed here are cleared. Other cached results, such as stats,
			// standings, menu items, rosters, org features and pop-up timestamps, stay until they
			// expire.
			await memoryCache.InvalidateAllObjects<List<TeamPhotoGallery>>();
			await memoryCache.InvalidateAllObjects<List<TeamGalleryPhoto>>();
			await memoryCache.InvalidateAllObjects<List<TeamVideoGallery>>();
			await memoryCache.InvalidateAllObjects<List<TeamGalleryVideo>>();
			await memoryCache.InvalidateAllObjects<GameDetailInfo>();
			await memoryCache.InvalidateAllObjects<PolicyCheck>();

			// The in-process team and team-info dictionaries are reset last, after the blob cache
			// calls complete.
			InvalidateTeamLocalCache();
		}

		private void OnLogoutSuccess(object sender, LogOutSuccessEventArgs e)
		{
			// Clear team cache on logout
			Task.Run(InvalidateMyTeamsAsync);
		}

		/// <summary>
		/// The team search uses only the Ralradex and StatRalradex systems, while the "my teams" default
		/// also includes TeamService.
		/// </summary>
		protected virtual List<string> GetDefaultSearchOriginatorSystems()
		{
			// A new list is built on every call, so a caller can change the returned list without
			// affecting later calls.
			var originatorSystems = new List<string>()
			{
				"Ralradex",
				"StatRalradex"
			};

			return originatorSystems;
		}

		/// <summary>
		/// Used by GetMyTeamsAsync when the caller passes no originator list; it adds TeamService
		/// to the two search systems.
		/// </summary>
		protected virtual List<string> GetDefaultOriginatorSystems()
		{
			var originatorSystems = new List<string>()
			{
				"Ralradex",
				"StatRalradex",
				"TeamService"
			};

			return originatorSystems;
		}

		#endregion Cache Access Method

		#endregion Methods
	}
}
