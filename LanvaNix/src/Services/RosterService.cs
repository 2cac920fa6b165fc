/*
 * Serves roster data from a Refit-based roster provider with caching. Team rosters are kept in an
 * in-memory dictionary for the life of this service. Sports, sport positions and rostering
 * personas go through an Akavache blob cache, with expiry minutes read from RemoteConfig. Each
 * read checks its cache first and calls the provider on a miss or when forceUpdate is set. Write
 * calls go straight to the provider and report success as a non-null response.
 */
using Akavache;
using System.Reactive.Linq;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using System.Reactive.Threading.Tasks;
using System.Text.Json;
using LanvaNix._Common;

namespace LanvaNix.Services;

public class RosterService
{
    /// <summary>
    /// Key prefixes for the blob cache; positions and personas append their id, so sport 7 is
    /// stored under "CacheSportPositionsKey7".
    /// </summary>
    public const string CacheSportPositionsKey = "CacheSportPositionsKey";
    public const string CacheSportsKey = "CacheSportsKey";
    public const string CacheRosteringPersonaKey = "CacheRosteringPersonaKey";

    protected AuthenticationService authenticationService;
    protected SERosterRefitProviderService rosterRefitProvider;
    protected IBlobCache memoryCache;

    protected Dictionary<string, RosteringPersona> RosteringPersonaCache { get; set; }
    protected Dictionary<string, Roster> RosterCache { get; set; }
    protected Dictionary<int, SportPosition> SportPositionsCache { get; set; }

    public RosterService(SERosterRefitProviderService rosterRefitProvider, IBlobCache memoryCache, AuthenticationService authenticationService)
    {
        this.rosterRefitProvider = rosterRefitProvider;
        this.memoryCache = memoryCache;
        this.authenticationService = authenticationService;

        RosteringPersonaCache = new Dictionary<string, RosteringPersona>();
        RosterCache = new Dictionary<string, Roster>();
        SportPositionsCache = new Dictionary<int, SportPosition>();
    }

    /// <summary>
    /// Starts one roster fetch per non-null team, each filling RosterCache through
    /// GetTeamRosterByIdAsync; it returns without awaiting the tasks.
    /// </summary>
    public void PreloadTeamRoster(List<TSTeam> teams)
    {
        // Load each team's roster in parallel.
        var tasks = teams
            .Where(team => team != null)
            .Select(ProcessTeamRosterDataAsync)
            .ToList();

        Task.WhenAll(tasks);
    }

    async Task ProcessTeamRosterDataAsync(TSTeam team)
    {
        if (team != null)
        {
            // Passes the team's first roster Id, not a team id, so RosterCache is keyed by that
            // roster Id; a team with no rosters yields null and the call returns null without a
            // request.
            await GetTeamRosterByIdAsync(team?.Rosters?.FirstOrDefault()?.Id);
        }
    }

    public virtual async Task<Roster> GetTeamRosterByIdAsync(string teamId, bool forceUpdate = false)
    {
        // Null, empty or whitespace keys return null without calling the provider.
        if (string.IsNullOrWhiteSpace(teamId))
        {
            return null;
        }

        // forceUpdate skips the cached copy and always goes to the provider.
        if (!forceUpdate && RosterCache.TryGetValue(teamId, out var value))
        {
            return value;
        }

        var result = await rosterRefitProvider.GetTeamRosterByIdAsync(teamId);
        // A null response is not cached, so the next call for the same key requests it again.
        if (result != null)
        {
            // add to cache
            if (!RosterCache.ContainsKey(teamId))
            {
                RosterCache.Add(teamId, result);
            }

            // if requested, update cache
            if (forceUpdate)
            {
                // On a forced refresh of a cached key, the new result replaces the old one.
                RosterCache[teamId] = result;
            }
        }

        return result;
    }

    public virtual async Task<bool> RosterInviteRemindByIdAsync(string memberId)
    {
        var result = await rosterRefitProvider.RosterInviteRemindByIdAsync(memberId);
        // Success means the provider returned a non-null response; its contents are not inspected.
        return result != null;
    }

    public virtual async Task<bool> DeleteRosteredPersonaByIdAsync(string memberId)
    {
        var result = await rosterRefitProvider.DeleteRosteredPersonaByIdAsync(memberId);
        return result != null;
    }

    public virtual async Task<bool> UpdateRosteredPersonaEmailAddressAsync(string memberId, RosterInviteRemindResponse emailAddress)
    {
        var result = await rosterRefitProvider.UpdateRosteredPersonaEmailAddressAsync(memberId, emailAddress);
        return result != null;
    }

    public virtual async Task<bool> AddRosteredPersonaEmailAddressAsync(string memberId, RosterInviteRemindResponse emailAddress)
    {
        var result = await rosterRefitProvider.AddRosteredPersonaEmailAddressAsync(memberId, emailAddress);
        return result != null;
    }

    public virtual async Task<RosterPersona> UpdateRosteringPersonaByIdAsync(string memberId, RosteringPersonaRequest updatedPersona)
    {
        var result = await rosterRefitProvider.UpdateRosteringPersonaByIdAsync(memberId, updatedPersona);

        // cache the updated persona when the update succeeds
        if (result != null)
        {
            // Stored under the persona prefix plus the returned PersonaId for one hour, the same
            // key pattern RosteringPersonasByIdAsync reads.
            await memoryCache.InsertObject($"{CacheRosteringPersonaKey}{result.PersonaId}", result, TimeSpan.FromHours(1)); // 1 hour cache time
        }

        return result;
    }

    public virtual async Task<RosterPersona> AddRosteredPersonaAsync(RosteringPersonaRequest updatedPersona)
    {
        // The new persona is returned uncached, so a later lookup fetches it from the provider.
        var result = await rosterRefitProvider.AddRosteredPersonaAsync(updatedPersona);
        return result;
    }

    public virtual async Task<List<SportPosition>> GetSportPositionsAsync(int sportId, bool forceUpdate = false)
    {
        List<SportPosition> sportPositions = null;
        try
        {
            // Akavache throws on a missing or expired key, so the catch below turns any read
            // failure into a cache miss.
            sportPositions = await memoryCache.GetObject<List<SportPosition>>($"{CacheSportPositionsKey}{sportId}");
        }
        catch
        {
            sportPositions = null;
        }

        if (sportPositions is null || forceUpdate)
        {
            sportPositions = await rosterRefitProvider.GetSportPositionsAsync(sportId);
            // Null or empty lists are not cached but are still returned, so an empty sport is
            // requested again on every call.
            if (sportPositions is not null && sportPositions.Count > 0)
            {
                // Expiry is re-read from RemoteConfig on each write, so a changed setting affects
                // only later inserts.
                await memoryCache.InsertObject($"{CacheSportPositionsKey}{sportId}", sportPositions, TimeSpan.FromMinutes(RemoteConfig.Current.CacheSportPositionsXMinutes));
            }
        }
        return sportPositions;
    }

    public virtual async Task<List<Sport>> GetSportsAsync(bool forceUpdate = false)
    {
        List<Sport> sports = null;
        try
        {
            // Sports are cached under a single fixed key, since the list has no id.
            sports = await memoryCache.GetObject<List<Sport>>(CacheSportsKey);
        }
        catch
        {
            sports = null;
        }


        if (sports is null || forceUpdate)
        {
            sports = await rosterRefitProvider.GetSportsAsync();
            if (sports is not null && sports.Count > 0)
            {
                await memoryCache.InsertObject(CacheSportsKey, sports, TimeSpan.FromMinutes(RemoteConfig.Current.CacheSportsXMinutes));
            }
        }
        return sports;
    }

    public virtual async Task<RosteringPersona> RosteringPersonasByIdAsync(string personaId, bool forceUpdate = false)
    {
        RosteringPersona rosteringPersona = null;
        try
        {
            rosteringPersona = await memoryCache.GetObject<RosteringPersona>(CacheRosteringPersonaKey + personaId);
        }
        catch
        {
            rosteringPersona = null;
        }

        // Same read-through pattern as the sport lookups, but any non-null persona is cached, with
        // no emptiness check.
        if (rosteringPersona is null || forceUpdate)
        {
            rosteringPersona = await rosterRefitProvider.RosteringPersonasByIdAsync(personaId.ToString());
            if (rosteringPersona != null)
            {
                await memoryCache.InsertObject(CacheRosteringPersonaKey + personaId, rosteringPersona, TimeSpan.FromMinutes(RemoteConfig.Current.CacheRosteringPersonaForXMinutes));
            }

        }
        return rosteringPersona;
    }
}
