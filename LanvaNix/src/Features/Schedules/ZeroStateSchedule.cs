/*
 * Bundles a schedule zero state with its title, subtitle, button texts and callbacks.
 */
namespace LanvaNix.Features.Schedules;

/// <summary>
/// The secondary button is optional: its text defaults to empty and its action to null.
/// </summary>
public record ZeroStateSchedule(
    ScheduleZeroState State,
    string Title,
    string Subtitle,
    string ButtonText,
    Action ButtonAction,
    string SecondaryButtonText = "",
    Action SecondaryButtonAction = null);
