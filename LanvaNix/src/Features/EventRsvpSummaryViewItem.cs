/*
 * Holds RSVP tallies and reminder controls for an event summary card; the counts and reminder
 * visibility raise change notifications, and the other members are plain settable values.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using System.Windows.Input;

namespace LanvaNix.Features
{
    public partial class EventRsvpSummaryViewItem : ViewItem
    {
        [ObservableProperty] private int yesCount;
		[ObservableProperty] private int noCount;
		[ObservableProperty] private int maybeCount;
		[ObservableProperty] private int noResponseCount;
		[ObservableProperty] private bool isSendReminderVisible;

        
        public int Total { get; set; }
        /// <summary>
        /// Stored for the owner to assign and call; nothing in this item invokes it.
        /// </summary>
        public Action<int, int, int, int, int> UpdateRsvpCircleDrawable { get; set; }
        public string SendReminderText { get; set; }


        public ICommand SendReminderCommand { get; set; }

        public Action<RosterRole?> LoadRsvpsItemsAction { get; set; }
    }
}
