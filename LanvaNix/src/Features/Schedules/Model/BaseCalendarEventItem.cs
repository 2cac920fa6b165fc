/*
 * Wraps one calendar event with its attendee data for display, deriving a short date label and the
 * attendee section's height.
 */
using System.Collections.Generic;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Schedules.Model;

public class BaseCalendarEventItem : ViewItem
{
    public Services.Models.Event Event { get; set; }

    public string FullDate
    {
        get
        {
            return Event?.StartDateTime.Value.ToString("ddd MMM dd");
        }
    }

    public List<EventAttendeeItem> Attendees { get; set; }

    public EventAttendeeSection AttendeeSection { get; set; }

    public bool ShowAttendeeOption { get; set; }
    public bool ShowAttendeeList { get; set; }

    public int AttendeeSectionHeight
    {
        get
        {
            // The section takes 24 units when the attendee option is shown, else 0.
            if (!ShowAttendeeOption) return 0;
            return 24;
        }
    }
}
