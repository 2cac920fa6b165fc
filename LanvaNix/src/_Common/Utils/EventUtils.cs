/*
 * Supplies equality comparers so events and attendees can be deduplicated or hashed by identity
 * fields rather than by reference. Two events are equal when their team principals carry the same
 * set of ids in any order. Two attendees are equal when their persona ids match.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;

namespace LanvaNix._Common.Utils
{
    /// <summary>
    /// Compares event team IDs.
    /// </summary>
    public class EventTeamComparer : IEqualityComparer<Event>
    {
        public bool Equals(Event? x, Event? y)
        {
            // Also covers the case where both arguments are null.
            if (ReferenceEquals(x, y)) return true;
            
            if (x == null || y == null) return false;

            var xTeamPrincipals = x?.GetEventTeamPrincipals();
            var yTeamPrincipals = y?.GetEventTeamPrincipals();

            if (xTeamPrincipals == null || yTeamPrincipals == null) return false;
            
            var xIds = new HashSet<string?>(xTeamPrincipals.Select(p => p.id));
            var yIds = new HashSet<string?>(yTeamPrincipals.Select(p => p.id));

            // Duplicate ids collapse in the sets, so an event whose principals repeat an id never
            // equals another event: ids A, A, B give a set of 2 against a count of 3.
            if (xIds.Count != xTeamPrincipals.Count || yIds.Count != yTeamPrincipals.Count || xIds.Count != yIds.Count)
            {
                return false;
            }

            return xIds.SetEquals(yIds);
        }

        /// <summary>
        /// Equal events get equal hashes because XOR does not depend on order; a null principal
        /// list, an empty list and null ids each contribute 0.
        /// </summary>
        public int GetHashCode([DisallowNull] Event obj)
        {
            // The hash combines every team principal id independent of order, matching the set
            // comparison in Equals.
            return obj?.GetEventTeamPrincipals()?.Aggregate(0, (h, p) => h ^ (p.id?.GetHashCode() ?? 0)) ?? default;
        }
    }
    
    /// <summary>
    /// Compares event attendee persona IDs
    /// </summary>
    public class EventAttendeePersonaIdComparer : IEqualityComparer<EventAttendee>
    {
        public bool Equals(EventAttendee? x, EventAttendee? y)
        {
            if (ReferenceEquals(x, y)) return true;
            
            if (x == null || y == null) return false;

            // Equality follows the == operator of the persona id type.
            return x.PersonaId == y.PersonaId;
        }

        public int GetHashCode([DisallowNull] EventAttendee obj)
        {
            return obj.PersonaId.GetHashCode();
        }
    }
}
