/*
 * Batches marketing preference changes and saves them together once changes stop for two seconds.
 * Queued updates are keyed by custom attribute name under a lock, and each new update pushes the
 * one-shot timer back so it fires 2000 ms later. When the timer fires, or a caller commits
 * directly, the timer stops and the batch is taken off the queue. The batch is then merged into a
 * fresh read of the preferences and saved without awaiting. A failed save puts the batch back and
 * restarts the timer, so the save is retried every two seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Salesforce;

namespace LanvaNix.Services.Settings;

public class MarketingSettingsService : IDisposable
{
    /// <summary>
    /// Pending changes keyed by QuanenoCustomAtt; a later update to the same key replaces the
    /// earlier one, so only the last toggle of each setting is sent.
    /// </summary>
    private readonly Dictionary<string, MarketingNotificationPreference> _queuedUpdates;
    private readonly Timer _debounceTimer;
    private readonly object _queueLock = new();

    public MarketingSettingsService()
    {
        _queuedUpdates = new Dictionary<string, MarketingNotificationPreference>();
        // Both times are infinite, so the timer starts disarmed and nothing fires until the first
        // update is queued.
        _debounceTimer = new Timer(DebounceTimerCallback, null, Timeout.Infinite, Timeout.Infinite);
    }
    
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing){}
    
    public virtual Task<IReadOnlyList<MarketingNotificationPreference>> GetMarketingNotificationPreferencesAsync()
    {
        return QuanenoMarketingSettingsHelper.GetMarketingPreferencesAsync();
    }
    
    public virtual void QueueMarketingPreferenceUpdate(MarketingNotificationPreference notificationPreference)
    {
        ArgumentNullException.ThrowIfNull(notificationPreference);
        
        if (string.IsNullOrEmpty(notificationPreference.QuanenoCustomAtt))
            throw new ArgumentException("QuanenoCustomAtt value cannot be null or empty");
        
        lock (_queueLock)
        {
            _queuedUpdates[notificationPreference.QuanenoCustomAtt] = notificationPreference;
        }

        // Restart the timer
        _debounceTimer.Change(2000, Timeout.Infinite);
    }
    
    public virtual void CommitMarketingPreferencesUpdates()
    {
        // Stop the timer if running
        _debounceTimer.Change(Timeout.Infinite, Timeout.Infinite);

        // Not awaited: the caller returns at once while the save runs in the background.
        CommitMarketingSettingUpdatesAsync().SafeFireAndForget();
    }
    
    private async Task CommitMarketingSettingUpdatesAsync()
    {
        var shouldRetryUpdates = false;
        Dictionary<string, MarketingNotificationPreference> updates;
        lock (_queueLock)
        {
            // Copy the current queue and clear it
            updates = new Dictionary<string, MarketingNotificationPreference>(_queuedUpdates);
            _queuedUpdates.Clear();
        }
        
        if (updates.Count == 0)
            return;
        
        // Fetch latest set of preferences from Salesforce
        var preferences = await QuanenoMarketingSettingsHelper.GetMarketingPreferencesAsync();
        // Set all value dictionary
        foreach (var preference in preferences)
        {
            // Set the changed value from state
            if (string.IsNullOrEmpty(preference.QuanenoCustomAtt) ||
                !updates.TryGetValue(preference.QuanenoCustomAtt, out var notificationPreference)) continue;
            
            // Only keys present in the fetched list are written; a queued key missing from that
            // list leaves the queue without being saved.
            preference.DefaultValue = notificationPreference.DefaultValue;
        }

        try
        {
            // save the values all at once
            await QuanenoMarketingSettingsHelper.SetMarketingPreferencesAsync(preferences);
        }
        catch (Exception)
        {
            // Requeue the entire batch, keeping any newer queued values
            lock (_queueLock)
            {
                foreach (var kvp in updates)
                {
                    // TryAdd keeps any value queued for the same key during the failed save, e.g.
                    // a switch set to false while a batch carrying true was failing stays false.
                    _queuedUpdates.TryAdd(kvp.Key, kvp.Value);
                }
            }
            shouldRetryUpdates = true;
        }
        
        if (shouldRetryUpdates)
        {
            // Restart the timer
            _debounceTimer.Change(2000, Timeout.Infinite);
        }
    }
    
    private void DebounceTimerCallback(object? state)
    {
        CommitMarketingPreferencesUpdates();
    }
}
