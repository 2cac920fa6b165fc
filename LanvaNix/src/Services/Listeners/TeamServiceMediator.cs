/*
 * Keeps the team cache in step with team changes: the constructor subscribes to the team service's
 * created and deleted events, and each handler starts a cache add or remove without awaiting it,
 * so the event returns before the cache work ends. Dispose detaches both handlers, and after that
 * further team events no longer reach the cache.
 */
using System;
using AsyncAwaitBestPractices;
using LanvaNix.Services.Business;

namespace LanvaNix.Services.Listeners
{
    public class TeamServiceMediator : IDisposable
    {
        protected readonly TeamService teamService;
        protected readonly TeamCacheService teamCacheService;
        protected readonly Settings.TeamSettingsService teamSettingsService;

        public TeamServiceMediator(TeamService teamService, Settings.TeamSettingsService teamSettingsService, TeamCacheService teamCacheService)
        {
            this.teamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
            this.teamSettingsService = teamSettingsService ?? throw new ArgumentNullException(nameof(teamSettingsService));
            this.teamCacheService = teamCacheService ?? throw new ArgumentNullException(nameof(teamCacheService));

            this.teamService.TeamCreated += OnTeamCreated;
            this.teamService.TeamDeleted += OnTeamDeleted;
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
                teamService.TeamCreated -= OnTeamCreated;
                teamService.TeamDeleted -= OnTeamDeleted;
            }
        }

        protected virtual void OnTeamCreated(object sender, Model.TSTeam team)
        {
            // A null team passes a null id to the cache service; SafeFireAndForget runs the task
            // unawaited, so the event raiser is not held up by the cache write.
            teamCacheService.AddTeamToCacheAsync(team?.Id).SafeFireAndForget();
        }

        protected virtual void OnTeamDeleted(object sender, string teamId)
        {
            teamCacheService.RemoveTeamFromCacheAsync(teamId).SafeFireAndForget();
        }
    }
}
