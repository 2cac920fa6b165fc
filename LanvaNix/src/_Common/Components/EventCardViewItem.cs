/*
 * Holds the bindable state of one event card: time and place strings, team and opponent names,
 * avatars and scores, four chip view items, and the attendee list and section. The
 * CommunityToolkit.Mvvm source generator expands each [ObservableProperty] field into a public
 * property that raises change notifications, which is why the class is partial. The Event model is
 * a plain property, and AttendeeSectionHeight is computed from ShowAttendeeOption rather than
 * stored.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Features;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using System.Collections.Generic;
using System.Windows.Input;
using TSTeam = LanvaNix.Services.Model.TSTeam;

namespace LanvaNix._Common.Components;

public partial class EventCardViewItem : ViewItem
{
    /// <summary>
    /// Bindings use the generated property OpenEventDetailsAction, since the generator capitalizes
    /// the first letter of the field name.
    /// </summary>
    [ObservableProperty]
    private ICommand openEventDetailsAction;

    [ObservableProperty]
    private bool isEvent;

    [ObservableProperty]
    private bool isGame;

    [ObservableProperty]
    private string eventTime;
    
    [ObservableProperty]
    private string eventLocalTime;

    [ObservableProperty]
    private string eventArriveBy;

    [ObservableProperty]
    private string eventDate;

    [ObservableProperty]
    private string eventDateAndTime;

    [ObservableProperty]
    private string eventTitle;

    [ObservableProperty]
    private string eventVenue;

    [ObservableProperty]
    private string eventAddress;

    [ObservableProperty]
    private string eventSubVenue;

    [ObservableProperty]
    private string formattedLocation;

    /// <summary>
    /// TSTeam here is the alias for LanvaNix.Services.Model.TSTeam, not a type from
    /// LanvaNix.Services.Models.
    /// </summary>
    [ObservableProperty]
    private TSTeam myEventTeam;

    [ObservableProperty]
    private string eventTeamName;

    [ObservableProperty]
    private Avatar eventTeamAvatar;

    [ObservableProperty]
    private string eventTeamScore;

    [ObservableProperty]
    private string opponentTeamName;

    [ObservableProperty]
    private Avatar opponentTeamAvatar;

    [ObservableProperty]
    private string opponentTeamScore;

    [ObservableProperty]
    private DxChipViewItem eventTypeChipViewItem;

    [ObservableProperty]
    private DxChipViewItem eventStatusChipViewItem;
    
    [ObservableProperty]
    private DxChipViewItem eventVideoStatusChipViewItem;

    [ObservableProperty]
    private DxChipViewItem eventAttendeeChipViewItem;

    [ObservableProperty]
    private List<EventAttendeeItem> attendees;

    [ObservableProperty]
    private EventAttendeeSection attendeeSection;

    /// <summary>
    /// Not observable: assigning a new Event raises no change notification to bindings.
    /// </summary>
    public Event Event { get; set; }

    /// <summary>
    /// Has no backing field and reads ShowAttendeeOption on every get, giving 0 when the option is
    /// hidden and 24 when it is shown.
    /// </summary>
    public int AttendeeSectionHeight
    {
        get
        {
            if (!ShowAttendeeOption)
            {
                return 0;
            }

            return 24;
        }
    }

    /// <summary>
    /// The generated ShowAttendeeOption property is what AttendeeSectionHeight reads.
    /// </summary>
    [ObservableProperty]
    private bool showAttendeeOption;

    [ObservableProperty]
    private bool showAttendeeList;
}
