/*
 * Wraps a changed Persona as a message payload, and builds a query-attribute dictionary from a
 * household member list and a guarded-account Persona.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix.Services.Model;

namespace LanvaNix.Features.Account.GuardedAccount
{
    public class GuardedAccountUpdateItemMessage : ValueChangedMessage<Persona>
    {
        public GuardedAccountUpdateItemMessage(Persona value) : base(value)
        {
        }
    }
    
    public static class GuardedAccountQueryProperty
    {
        /// <summary>
        /// Adds each non-null argument under its own key, "List" or "Persona". If both are null,
        /// the dictionary stays empty and null is returned, so callers get either null or at least
        /// one entry.
        /// </summary>
        public static Dictionary<string, object> Create(List<Persona>? houseHoldMembers, Persona? guardedAccountpersona)
        {
            Dictionary<string, object> queryAttributes = [];
            if (houseHoldMembers != null)
            {
                queryAttributes.Add("List", houseHoldMembers);
            }
            if (guardedAccountpersona != null)
            {
                queryAttributes.Add("Persona", guardedAccountpersona);
            }
            return queryAttributes.Count > 0 ? queryAttributes : null;
        }
    }
}
