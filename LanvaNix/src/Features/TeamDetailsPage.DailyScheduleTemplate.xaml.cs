/*
 * Supplies the daily schedule's item template, which builds a new EventCard whenever content is
 * created.
 */
using LanvaNix._Common.Animations;
using LanvaNix._Common.Components;
using LanvaNix._Common.Extensions;
using LanvaNix.ViewModelBindings;

namespace LanvaNix.Features;

public partial class TeamDetailsPage
{
    /// <summary>
    /// Expression-bodied, so every read of this property returns a new DataTemplate instance.
    /// </summary>
    DataTemplate DailyScheduleEventTemplate => new(() =>
    {
        var card = new EventCard();
        return card;
    });
}
