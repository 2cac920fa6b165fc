/*
 * Holds one team's row in the notification settings list: four bindable flags, display text
 * derived from the assigned team, and a callback raised when any of the three notification-kind
 * flags changes.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Services.Model;

namespace LanvaNix.Features.Settings;

public partial class TeamNotificationSettingItem : ViewItem
{
    /// <summary>
    /// Unlike the three flags below, a change to this flag does not invoke SettingsValueChanged.
    /// </summary>
    [ObservableProperty]
    public bool isEnabled;

    [ObservableProperty]
    public bool gameEventNotifications;

    [ObservableProperty]
    public bool gameEventReminders;

    [ObservableProperty]
    public bool mediaNotifications;

    public TSTeam Team { get; set; }
    public string TeamId => Team?.Id;
    public string TeamName => Team?.Name;
    public string TeamOrgName => Team?.OrgDetails?.Name ?? string.Empty;
    public string TeamMainProgram => Team?.ProgramPrimaryText ?? string.Empty;
    /// <summary>
    /// The separator is always kept, so an org named "North" with no program text gives "North - ",
    /// and a null team gives " - ".
    /// </summary>
    public string TeamDescription => string.Join(" - ", TeamOrgName, TeamMainProgram);

    public Avatar Avatar { get; set; }

    public Action SettingsValueChanged { get; set; }

    /// <summary>
    /// The generated hook runs only when the new value differs from the old one, and nothing
    /// happens if no callback is set.
    /// </summary>
    partial void OnGameEventNotificationsChanged(bool value) => SettingsValueChanged?.Invoke();
    partial void OnGameEventRemindersChanged(bool value) => SettingsValueChanged?.Invoke();
    partial void OnMediaNotificationsChanged(bool value) => SettingsValueChanged?.Invoke();
}
