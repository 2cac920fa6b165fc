/*
 * Reads and writes per-team notification settings through a repository that is created on first
 * use and dropped on logout. Queued single updates are keyed by team id, and each one restarts a
 * two-second one-shot timer. When the timer fires, the queue is copied, emptied and saved entry by
 * entry. Failed entries are requeued and the timer is restarted. CommitNotificationSettingUpdates
 * saves the queue at once.
 */
using System;
using AsyncAwaitBestPractices;
using LanvaNix.ExtensionMethods;
using Timer = System.Threading.Timer;

namespace LanvaNix.Services.Settings
{
  public class TeamSettingsService : IDisposable
  {
    protected readonly IPreferences preferences;
    protected readonly TeamService teamService;
    protected readonly Authentication.AuthenticationService authService;

    protected TeamNotificationsRepository notificationsRepository;

    /// <summary>
    /// Holds the latest pending settings per team id, so a newer queued update for a team replaces
    /// the older one. It is guarded by queueLock because the timer callback runs on a thread-pool
    /// thread.
    /// </summary>
    private readonly Dictionary<string, TeamNotificationSettings> queuedUpdates;
    private readonly Timer debounceTimer;
    private readonly object queueLock = new object();

    public TeamSettingsService(IPreferences preferences, TeamService teamService, Authentication.AuthenticationService authService)
    {
      this.preferences = preferences ?? throw new ArgumentNullException(nameof(preferences));
      this.teamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
      this.authService = authService ?? throw new ArgumentNullException(nameof(authService));

      queuedUpdates = new Dictionary<string, TeamNotificationSettings>();
      // Created stopped; each Change call arms it as a one-shot timer.
      debounceTimer = new Timer(DebounceTimerCallback, null, Timeout.Infinite, Timeout.Infinite);

      this.authService.LogOutSuccess += OnLogoutSuccess;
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
        // Detaches the logout handler that the constructor attached.
        authService.LogOutSuccess -= OnLogoutSuccess;
      }
    }

    public virtual async Task<TeamNotificationSettings> GetNotificationSettingsAsync(string teamId)
    {
      var repository = await GetNotificationsRepositoryAsync();
      if (repository != null)
      {
        return await repository.GetAsync(teamId);
      }
      // Returns null when no repository could be created.
      return null;
    }

    public virtual async Task UpdateNotificationSettingsAsync(string teamId, TeamNotificationSettings notificationSettings)
    {
      var repository = await GetNotificationsRepositoryAsync();
      if (repository != null)
      {
        await repository.UpdateAsync(teamId, notificationSettings);
      }
    }

    public virtual async Task SetTeamNotificationsEnabledAsync(List<TeamNotificationSettings> notificationSettings, bool enabled)
    {
      var repository = await GetNotificationsRepositoryAsync();
      if (repository != null)
      {
        // The passed settings objects are changed in place. ToDictionary throws if two entries
        // share an Id. Pending queued updates are saved before the batch write.
        notificationSettings.ForEach(x => x.SetGeneralNotificationsEnabled(enabled));

        var batchUpdates = notificationSettings.ToDictionary(x => x.Id);
        await CommitNotificationSettingUpdatesAsync();
        await repository.BatchUpdateAsync(batchUpdates);
      }
    }

    public virtual void QueueNotificationSettingUpdate(string teamId, TeamNotificationSettings notificationSettings)
    {
      lock (queueLock)
      {
        queuedUpdates[teamId] = notificationSettings;
      }

      // Each call pushes the save two seconds further out, so a burst of changes ends in one save
      // per team.
      debounceTimer.Change(2000, Timeout.Infinite);
    }

    public virtual void CommitNotificationSettingUpdates()
    {
      // Stops the timer first so the callback does not flush the same queue as well.
      debounceTimer.Change(Timeout.Infinite, Timeout.Infinite);
      CommitNotificationSettingUpdatesAsync()
        .SafeFireAndForget(ex => ex.ReportNonFatalException());
    }

    private async Task CommitNotificationSettingUpdatesAsync()
    {
      var shouldRetryUpdates = false;
      Dictionary<string, TeamNotificationSettings> updatesToSave;

      lock (queueLock)
      {
        // The queue is copied and cleared under the lock, so updates queued during the awaits
        // below wait for the next flush.
        updatesToSave = new Dictionary<string, TeamNotificationSettings>(queuedUpdates);
        queuedUpdates.Clear();
      }

      foreach (var (teamId, setting) in updatesToSave)
      {
        try
        {
          await UpdateNotificationSettingsAsync(teamId, setting);
        }
        catch (Exception)
        {
          lock (queueLock)
          {
            // A failed entry goes back into the queue for a retry two seconds later, and the
            // remaining entries are still attempted.
            queuedUpdates[teamId] = setting;
          }
          shouldRetryUpdates = true;
        }
      }

      if (shouldRetryUpdates)
      {
        debounceTimer.Change(2000, Timeout.Infinite);
      }
    }

    private void DebounceTimerCallback(object state)
    {
      CommitNotificationSettingUpdates();
    }

    protected async Task<TeamNotificationsRepository> GetNotificationsRepositoryAsync()
    {
      // The repository is created once and cached. After logout clears the field, the next call
      // creates a new one.
      return notificationsRepository ??= await RepositoryFactoryExtensions.CreateNotificationsRepoAsync(Firebase.RepositoryFactory.NewFactory());
    }

    protected virtual void OnLogoutSuccess(object sender, EventArgs a)
    {
      notificationsRepository = null;
    }
  }
}
