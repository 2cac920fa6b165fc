/*
 * Wraps one event for the calendar list, keeping the tap and RSVP callbacks it was built with and
 * passing the current Event to them when invoked. Initialize must be called after Event is set to
 * build the attendee badges: up to four attendee entries marked IsMyPersona, plus a "+N" badge for
 * the rest; until then Attendees is the empty list from the constructor. Initialize returns the
 * same instance so it can be chained after construction. The visibility flags hide the attendee UI
 * for events that started before today.
 */
using LanvaNix._Common;
using LanvaNix._Common.Components;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanvaNix.Features
{
    public sealed class EventWrapper : BaseDayWrapper
    {
        private readonly Action<Event> onRsvpTappedAction;
        private readonly Action<Event> onEventTappedAction;

        public EventWrapper(
            Event eventItem,
            Action<Event> onRsvpTappedAction,
            Action<Event> onEventTappedAction)
        {
            Event = eventItem;
            this.onRsvpTappedAction = onRsvpTappedAction;
            this.onEventTappedAction = onEventTappedAction;
            Attendees = new List<AttendeeWrapper>();
        }

        public EventCardViewItem EventCardViewItem { get; set; }
        /// <summary>
        /// Derived from Event.Id through ToLongHash; 0 when Event is null.
        /// </summary>
        public override long Id => Event?.Id.ToLongHash() ?? 0;
        public long Index { get; set; }
        public DateTime LastUpdate { get; set; }
        public Event Event { get; set; }
        public string EventTime { get; set; }

         public EventWrapper Initialize()
         {
            // Skips null and non-IsMyPersona entries, sorts by response order, then keeps one
            // entry per PersonaId.
            var eventAttendees = Event?.EventAttendees
               ?.Where(x => x != null && x.IsMyPersona)
               ?.OrderBy(x => x.Response.GetEventResponseOrder())
               ?.DistinctBy(x => x.PersonaId)?.ToList() ?? new List<EventAttendee>();

            var attendeeList = eventAttendees?.Take(4)?.Select(x => new AttendeeWrapper
            {
               EventAttendee = x,
               Plus = string.Empty
            })?.ToList() ?? new List<AttendeeWrapper>();
        
            Attendees = attendeeList;

            // With 6 entries, four badges show and a fifth reads "+2".
            if (eventAttendees?.Count > 4)
            {
               Attendees.Add(new AttendeeWrapper
               {
                  EventAttendee = null,
                  Plus = $"+{(eventAttendees.Count - 4)}"
               });
            }

            return this;
         }

        public bool ShowAttendeeSection => !IsPastEvent && Event?.EventAttendees?.Where(x => x.IsMyPersona)?.Any(x => x.GetEventAttendeeResponse() != EventAttendeeResponse.Unknown) == true;
        /// <summary>
        /// Compares against midnight today, so an event that started earlier today is not counted
        /// as past.
        /// </summary>
        public bool IsPastEvent => Event?.StartDateTime < DateTime.Now.Date;
        public bool ShowAttendeeLink => !IsPastEvent && Event?.EventAttendees?.Any(x => x.IsMyPersona) == true;
        public List<AttendeeWrapper> Attendees { get; private set; }
        public void OnEventTapped() => onEventTappedAction?.Invoke(Event);
        public void OnRsvpTapped() => onRsvpTappedAction?.Invoke(Event);
    }
}
