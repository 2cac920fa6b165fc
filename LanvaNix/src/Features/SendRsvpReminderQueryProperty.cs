/*
 * Builds the navigation parameter dictionary for the RSVP reminder page. Only non-null arguments
 * are added, under keys that match the receiving view model's QueryProperty names, and the method
 * returns null rather than an empty dictionary.
 */
using System.Collections.Generic;
using LanvaNix.Services.Model;

namespace LanvaNix.Features
{
    public static class SendRsvpReminderQueryProperty
    {
        public static Dictionary<string, object> Create(EventDetailsViewModel.SendRsvpReminderRecord sendRsvpReminderRecord, TSTeam eventTeam)
        {
            var parameters = new Dictionary<string, object>();
            if (sendRsvpReminderRecord != null)
            {
                parameters.Add("SendRsvpReminderRecord", sendRsvpReminderRecord);
            }
            if (eventTeam != null)
            {
                parameters.Add("TSTeam", eventTeam);
            }
            // If neither argument was supplied, the result is null instead of an empty dictionary.
            return parameters.Count > 0 ? parameters : null;
        }
    }
}
