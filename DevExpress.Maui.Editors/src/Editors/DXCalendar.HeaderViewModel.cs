/*
 * Exposes a calendar's header state to bindings. Title and subtitle text are captured once at
 * construction, while commands, dates, icons and colors are read from the calendar on each access.
 * When the calendar is no longer reachable, these reads return null, or DateTime.MinValue for the
 * dates.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class CalendarHeaderViewModel {
        /// <summary>
        /// Weak, so this view model does not keep the calendar alive.
        /// </summary>
        WeakReference calendarRef;

        internal CalendarHeaderViewModel(DXCalendar calendar) {
            this.calendarRef = new WeakReference(calendar);
            // Computed only here: if the calendar's title or subtitle changes later, a new view
            // model is needed to show it.
            this.TitleText = calendar.CalculateHeaderTitleText();
            this.SubtitleText = calendar.CalculateHeaderSubtitleText();
        }

        public DXCalendar Calendar => calendarRef.Target as DXCalendar;

        public string TitleText { get; }

        public string SubtitleText { get; }

        public Command NavigateForwardCommand => Calendar?.Commands?.NavigateForward;

        public Command NavigateBackwardCommand => Calendar?.Commands?.NavigateBackward;

        public Command SwitchViewCommand => Calendar?.Commands?.SwitchView;

        public DateTime StartDisplayDate => Calendar?.StartDisplayDate ?? DateTime.MinValue;

        public DateTime EndDisplayDate => Calendar?.EndDisplayDate ?? DateTime.MinValue;

        public ImageSource BackwardIcon => Calendar?.ActualAppearance?.BackwardIcon;

        public ImageSource ForwardIcon => Calendar?.ActualAppearance?.ForwardIcon;

        public Color BackwardIconColor => Calendar?.ActualAppearance?.BackwardIconColor;

        public Color ForwardIconColor => Calendar?.ActualAppearance?.ForwardIconColor;

        /// <summary>
        /// True only when the calendar is still reachable, ShowHeaderSubtitle is set, and the
        /// captured subtitle is non-empty.
        /// </summary>
        public bool IsSubtitleVisible => (Calendar?.ShowHeaderSubtitle ?? false) && !String.IsNullOrEmpty(SubtitleText);
    }
}
