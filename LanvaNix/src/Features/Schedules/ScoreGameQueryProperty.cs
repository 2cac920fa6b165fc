/*
 * Builds the navigation parameters for the score screen, adding only the values that are not null.
 */
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Schedules
{
    public static class ScoreGameQueryProperty
    {
        public static Dictionary<string, object> Create(Event @event, string sport)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            if (@event != null)
            {
                dictionary.Add("Event", @event);
            }

            if (sport != null)
            {
                // The key "String" matches the query name that ScoreGameViewModel maps onto its
                // Sport property.
                dictionary.Add("String", sport);
            }

            return dictionary;
        }
    }
}
