/*
 * Reads and writes marketing notification preferences. The list comes from a JSON remote-config
 * value and falls back to two built-in entries when that value is missing, empty or unreadable.
 * Each entry's DefaultValue is then overridden by the matching custom attribute from
 * QuanenoManager. Writing turns each entry into a key and string pair and hands them all to
 * QuanenoManager at once. Synchronizing reads the merged list, writes it back and then runs the
 * account-recovery attribute step.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Json;
using Microsoft.Maui.Devices;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Salesforce;

namespace LanvaNix.Services.Settings;

public static class QuanenoMarketingSettingsHelper
{
    public static async Task<IReadOnlyList<MarketingNotificationPreference>> GetMarketingPreferencesAsync()
    {
        var preferences = new List<MarketingNotificationPreference>();

        try
        {
            // A null config becomes "{}", which deserializes to a wrapper with no Preferences and
            // so leaves the list empty.
            var prefsJson = RemoteConfig.Current.MarketingNotificationsPreferences ?? "{}";
            var wrapper = JsonSerializer.Deserialize<MarketingNotificationSettings>(prefsJson);
            if (wrapper?.Preferences != null)
                preferences.AddRange(wrapper.Preferences);
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }

        // Reached when the config had no entries or failed to parse; parse errors go to
        // ReportNonFatalException in the catch above instead of being rethrown there.
        if (preferences.Count == 0)
        {
            preferences.AddRange(new[]
            {
                new MarketingNotificationPreference
                {
                    Title = "Special Offers",
                    Subtitle = "Never miss out on updates or exclusive offers for your sports families",
                    QuanenoCustomAtt = "marketing_push_pref",
                    DefaultValue = true
                },
                new MarketingNotificationPreference
                {
                    Title = "Partners",
                    Subtitle = "Enjoy lifestyle offers that are handpicked specifically for you",
                    QuanenoCustomAtt = "partner_push_pref",
                    DefaultValue = true
                }
            });
        }

        try
        {
            var attributes = await QuanenoManager.GetCustomAttributesAsync() ?? new Dictionary<string, string>();

            foreach (var preference in preferences)
            {
                // An attribute overrides the configured value only if bool.TryParse accepts it,
                // which ignores case, e.g. "False" sets false while "no" or a missing key keeps
                // the configured value.
                if (preference.QuanenoCustomAtt != null
                    && attributes.TryGetValue(preference.QuanenoCustomAtt, out var value)
                    && bool.TryParse(value, out var boolValue))
                {
                    preference.DefaultValue = boolValue;
                }
            }
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }

        return preferences.AsReadOnly();
    }

    public static Task SetMarketingPreferencesAsync(IEnumerable<MarketingNotificationPreference> preferences)
    {
        ArgumentNullException.ThrowIfNull(preferences);

        var updates = new Dictionary<string, string>();
        foreach (var preference in preferences)
        {
            var key = preference.QuanenoCustomAtt;
            if (string.IsNullOrEmpty(key))
                continue;
            
            // bool.ToString gives "True" or "False" before CapitalizeFirstLetter runs.
            var value = preference.DefaultValue.ToString().CapitalizeFirstLetter();
            // Two entries with the same attribute key make Add throw.
            updates.Add(key, value);
        }

        QuanenoManager.SetCustomAttributes(updates);
        // The write is handed over synchronously, so the returned task is already complete.
        return Task.CompletedTask;
    }

    public static async Task SynchronizeMarketingPreferencesAsync()
    {
        var preferences = await GetMarketingPreferencesAsync();
        await SetMarketingPreferencesAsync(preferences);
        
        // In order to stay on top of our compliance game we need to make sure we save the
        // accountRecoveryPref flag when there has been an update to the marketingPref flag
        // Also doing this to help cover users who installed the app with these changes before the changes were added
        QuanenoPrivacyModeHelper.SaveCustomAttributeForAccountRecoveryIfNeeded();
    }
}
