/*
 * Holds one attendee badge: initials come from the attendee's name, else from Plus, and a missing
 * attendee reports an Unknown response.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
    public class AttendeeWrapper
    {
        public string Plus { get; set; }
        public EventAttendee EventAttendee { get; set; }
        public string Initials => EventAttendee?.Name?.GetInitials() ?? Plus;
        public EventAttendeeResponse Response => EventAttendee?.GetEventAttendeeResponse() ?? EventAttendeeResponse.Unknown;
    }
}
