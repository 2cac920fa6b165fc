using LanvaNix.Features.BracketWorkout;
using LanvaNix.Features.BracketWorkout.Events;
using LanvaNix.Features.Schedules.ConferenceNonConference.CompetitionComponent;
using LanvaNix.Features.Schedules.EditScore;
using LanvaNix.Features.Schedules.GamesList;
using LanvaNix.Features.Schedules.SchedulesDetails;
using LanvaNix.Platforms.Models;

namespace LanvaNix.Features.Schedules.Cells;

public partial class CalendarGameEventCell : Frame
{
#if false // repeat of the constructor in CalendarGameEventCell.xaml.cs
        public CalendarGameEventCell()
        {
            InitializeComponent();
        }
#endif
}

#nullable enable
partial class CalendarGameEventCell {
    private sealed class AttendeeTemplate {
        /// <summary>
        /// Every call returns a new view instance.
        /// </summary>
        internal object LoadDataTemplate() {
                var view = new EventAttendeeComponent();
                // Each attendee view gets its own name scope, so names inside it resolve locally
                // and are not shared between repeated views.
                Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(view, new Microsoft.Maui.Controls.Internals.NameScope());
                return view;
            }
    }
}
