namespace LanvaNix.Services;

/// <summary>
/// Tells whether the backend answers: once started, it asks it every RemoteConfig.PingServiceIntervalTimeInSeconds
/// and raises BackendAvailabilityChanged when the answer changes.
/// </summary>
public class SystemBackendPingService
{
    private readonly SEBossRefitProviderService bossProvider;
    private CancellationTokenSource cancellation;

    public bool IsBackendAvailable { get; private set; } = true;

    public event EventHandler<bool> BackendAvailabilityChanged;

    public SystemBackendPingService(SEBossRefitProviderService bossProvider)
    {
        this.bossProvider = bossProvider;
    }

    /// <summary>
    /// One request to the backend; a failed request (null) counts as unavailable.
    /// </summary>
    public virtual async Task<bool> PingAsync()
    {
        var available = await bossProvider.GetSportsAsync() != null;
        if (available != IsBackendAvailable)
        {
            IsBackendAvailable = available;
            BackendAvailabilityChanged?.Invoke(this, available);
        }
        return available;
    }

    public void Start()
    {
        Stop();
        var cts = cancellation = new CancellationTokenSource();
        _ = Task.Run(async () =>
        {
            while (!cts.IsCancellationRequested)
            {
                await PingAsync();
                try { await Task.Delay(TimeSpan.FromSeconds(Math.Max(1, LanvaNix._Common.RemoteConfig.Current.PingServiceIntervalTimeInSeconds)), cts.Token); }
                catch (TaskCanceledException) { }
            }
        });
    }

    public void Stop()
    {
        cancellation?.Cancel();
        cancellation = null;
    }
}
