/*
 * Keeps a per-user dictionary of team summaries in an Akavache blob cache under one key and
 * answers lookups and validity checks from it. Each public call reads a fresh copy of the stored
 * dictionary. When any requested id is missing, the whole dictionary is rebuilt from the team
 * service and saved back. One semaphore serializes blob-cache access, and another guards a shared
 * update task so that concurrent callers join a single rebuild. Login and logout events clear the
 * stored entry, so the next lookup rebuilds it for the current user.
 */
using System.Reactive.Linq;
using Akavache;
using AsyncAwaitBestPractices;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Exceptions;
using LanvaNix.Services.Model;
using TeamDataCache = System.Collections.Generic.Dictionary<string, LanvaNix.Services.TeamSummary>;

namespace LanvaNix.Services;

public class TeamCacheService : IDisposable
{
    private readonly AuthenticationService _authService;
    private readonly TeamService _teamService;
    private readonly IBlobCache _blobCache;

    /// <summary>
    /// Holds the in-flight rebuild shared by concurrent callers; it is null when no rebuild is
    /// running.
    /// </summary>
    private Task _updateDataTask;

    /// <summary>
    /// Serializes reads, writes and invalidation of the blob-cache entry.
    /// </summary>
    private readonly SemaphoreSlim _cacheDataSem = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Guards only the check-and-set of _updateDataTask, not the rebuild itself.
    /// </summary>
    private readonly SemaphoreSlim _updateDataSem = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Evaluates to "TeamCacheService.TeamCacheKey.v1"; changing the suffix makes previously stored
    /// data unreachable.
    /// </summary>
    private const string TeamCacheKey = nameof(TeamCacheService) + "." + nameof(TeamCacheKey) + ".v1";

    public TeamCacheService(AuthenticationService authService, TeamService teamService, IBlobCache blobCache)
    {
        _authService = authService ?? throw new ArgumentNullException(nameof(authService));
        _teamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        _blobCache = blobCache ?? throw new ArgumentNullException(nameof(blobCache));

        // Both events invalidate the stored teams, so one user's teams are not served after the
        // account changes.
        _authService.AuthenticationSuccess += OnAuthChanged;
        _authService.LogOutSuccess += OnAuthChanged;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Unsubscribing releases the service from the authentication service's event lists.
            _authService.AuthenticationSuccess -= OnAuthChanged;
            _authService.LogOutSuccess -= OnAuthChanged;

            _cacheDataSem.Dispose();
            _updateDataSem.Dispose();
        }
    }

    public virtual async Task<TeamSummary> GetTeamAsync(string teamId)
    {
        var teamCache = await GetTeamCacheAsync();
        await UpdateCacheIfNeededAsync([teamId], teamCache);
        return teamCache.GetValueOrDefault(teamId);
    }

    public virtual async Task<TeamDataCache> GetAllTeamsAsync()
    {
        var teamCache = await GetTeamCacheAsync();
        
        if (teamCache.Count == 0)
        {
            // The cache is empty here, so string.Empty is always missing and this forces a
            // rebuild.
            await UpdateCacheIfNeededAsync([string.Empty], teamCache);
        }
        
        return teamCache;
    }

    public virtual async Task<bool> IsTeamValidAsync(string teamId)
    {
        var teamCache = await GetTeamCacheAsync();
        await UpdateCacheIfNeededAsync([teamId], teamCache);
        return teamCache.ContainsKey(teamId);
    }

    /// <summary>
    /// An empty list triggers no rebuild and returns an empty list, and duplicate ids appear in the
    /// result once per occurrence.
    /// </summary>
    public virtual async Task<List<string>> AreTeamsValidAsync(List<string> teamIds)
    {
        var teamCache = await GetTeamCacheAsync();
        await UpdateCacheIfNeededAsync(teamIds, teamCache);

        var validTeams = new List<string>();
        foreach (var teamId in teamIds)
        {
            if (teamCache.ContainsKey(teamId))
            {
                validTeams.Add(teamId);
            }
        }

        return validTeams;
    }

    public virtual async Task<bool> AddTeamToCacheAsync(string teamId)
    {
        var teamCache = await GetTeamCacheAsync();
        return await UpdateCacheIfNeededAsync([teamId], teamCache);
    }

    public virtual async Task<bool> RemoveTeamFromCacheAsync(string teamId)
    {
        var teamCache = await GetTeamCacheAsync();
        if (teamCache.Remove(teamId))
        {
            await SaveTeamCacheAsync(teamCache);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Updates the team in the cache
    /// </summary>
    public virtual async Task<bool> UpdateTeamInCacheAsync(string teamId)
    {
        var teamCache = await GetTeamCacheAsync();
        // Returns false without refetching when the team was not cached; otherwise removing it
        // makes the id missing, which forces a full rebuild.
        return teamCache.Remove(teamId)
               && await UpdateCacheIfNeededAsync([teamId], teamCache);
    }

    /// <summary>
    /// Stops at the first missing id and rebuilds everything, returning true even if the rebuild
    /// did not produce that id. Example: ["a","b"] with only "a" cached refreshes once and returns
    /// true.
    /// </summary>
    private async Task<bool> UpdateCacheIfNeededAsync(List<string> teamIds, TeamDataCache teamCache)
    {
        ArgumentNullException.ThrowIfNull(teamIds);
        ArgumentNullException.ThrowIfNull(teamCache);

        foreach (var teamId in teamIds)
        {
            if (teamCache.ContainsKey(teamId))
            {
                continue;
            }

            await UpdateTeamCacheAsync(teamCache);
            return true;
        }

        return false;
    }
    
    private async Task<TeamDataCache> GetTeamCacheAsync()
    {
        await _cacheDataSem.WaitAsync();
        TeamDataCache teamDataCache = null;
        try
        {
            try
            {
                // A missing key or any read failure leaves teamDataCache null, so callers get an
                // empty dictionary.
                teamDataCache = await _blobCache.GetObject<TeamDataCache>(TeamCacheKey);
            }
            catch {}
        }
        finally
        {
            _cacheDataSem.Release();
        }
        
        return teamDataCache ?? new TeamDataCache();
    }

    private async Task SaveTeamCacheAsync(TeamDataCache teamCache)
    {
        await _cacheDataSem.WaitAsync();
        try
        {
            // The entry expires after one day, after which reads come back empty and trigger a
            // rebuild.
            await _blobCache.InsertObject(TeamCacheKey, teamCache, DateTimeOffset.Now.AddDays(1));
        }
        finally
        {
            _cacheDataSem.Release();
        }
    }
    
    private async Task ClearTeamCacheAsync()
    {
        await _cacheDataSem.WaitAsync();
        try
        {
            await _blobCache.Invalidate(TeamCacheKey);
        }
        finally
        {
            _cacheDataSem.Release();
        }
    }
    
    /// <summary>
    /// The first caller starts the rebuild with its own dictionary. Later callers await that same
    /// task instead of starting another.
    /// </summary>
    private async Task UpdateTeamCacheAsync(TeamDataCache teamCache)
    {
        await _updateDataSem.WaitAsync();
        Task localUpdateTask;
        var joinedExistingTask = false;
        try
        {
            joinedExistingTask = _updateDataTask != null;
            // If no one else is updating the cache, create another task for it
            _updateDataTask ??= PerformCacheUpdateAsync(teamCache);
            localUpdateTask = _updateDataTask;
        }
        finally
        {
            _updateDataSem.Release();
        }

        // Await no matter what to make sure we don't continue until the cache has some data for us
        if (localUpdateTask != null)
        {
            await localUpdateTask;
            // When we are done, reset our data update task
            if (localUpdateTask == _updateDataTask)
            {
                _updateDataTask = null;
            }

            // The joined task filled another caller's dictionary, so refresh ours from the stored cache
            if (joinedExistingTask)
            {
                // Reading goes through GetTeamCacheAsync, so this waits on _cacheDataSem after the
                // rebuild has saved.
                var updatedCache = await GetTeamCacheAsync();
                teamCache.Clear();
                foreach (var pair in updatedCache)
                {
                    teamCache[pair.Key] = pair.Value;
                }
            }
        }
    }
    
    /// <summary>
    /// Exceptions are reported and swallowed, so awaiting callers continue normally with whatever
    /// the dictionary holds.
    /// </summary>
    private async Task PerformCacheUpdateAsync(TeamDataCache teamCache)
    {
        ArgumentNullException.ThrowIfNull(teamCache);

        try
        {
            var authenticated = await _authService.IsAuthenticatedAsync();
            if (authenticated)
            {
                // Get My Teams
                var teamListResult = await _teamService.GetMyTeamsAsync(1, 250, null);
                // Only one GetMyTeamsAsync request is made, so teams outside its result are not
                // cached.
                var teams = teamListResult?.Result ?? new List<TSTeam>();

                // Add to cache
                teamCache.Clear();
                foreach (var team in teams)
                {
                    if (IsTeamValid(team))
                    {
                        teamCache[team.Id] = team?.AsTeamChannel();
                    }
                }
                await SaveTeamCacheAsync(teamCache);
            }
            else
            {
                // Not logged in, safety net to prevent bad cache usage
                await ClearTeamCacheAsync();
            }
        }
        catch (Exception e)
        {
            e.ReportNonFatalException();
        }
    }

    public static bool IsTeamValid(TSTeam team)
    {
        // A team passes unless IsFan returns true; a null team also passes because the
        // null-coalesce yields false.
        return !(team?.IsFan() ?? false);
    }
    
    private void OnAuthChanged(object sender, EventArgs e)
    {
        // Fire and forget, this has potential to not occur if there are ever deadlocks
        ClearTeamCacheAsync().SafeFireAndForget();
    }
}
