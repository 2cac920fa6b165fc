/*
 * Defines what the schedule screen's view must offer its callers: reloading month and week
 * calendars around a middle index, updating labels, toolbar and carousel, loading list items of
 * the DayWrapper kinds, scrolling to a date and applying RSVP changes. InvokeActionOnMainThread
 * lets callers route UI work to the main thread. Only IsBusy has a body, as a default interface
 * method.
 */
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Library.Maui;
using LanvaNix.Services.Models;
using System;
using System.Collections.Generic;

#nullable enable
namespace LanvaNix.Features
{
    public interface IScheduleViewManager
    {
        IPageViewManager PageViewManager { get; set; }
        void OnLoadingError(Exception ex);
        void ReloadMonthCalendar(IList<CalendarDay> monthDays, int midMonthIndex, bool forceRefresh);
        void ReloadWeekCalendar(IList<CalendarDay> weekDays, int midWeekIndex, bool forceRefresh);
        void UpdateToolbarView();
        void InvokeActionOnMainThread(Action action);
        void CollapseToWeekView();
        void ReloadMonthLabel(string calendarLabelText);
        void RefreshSelectedDayLabel(string formattedDate);
        void ReloadCarouselItems(IList<CarouselDay> carouselDays);
        void RefreshCalendarTypeSelected();
        void LoadCalendarListItems(List<DayWrapper> events, bool firstPage = true);
        void InitiliazeCalendarView(bool forceInitiliazation);
        void ScrollToEventDateListView(DateTime selectedDate, bool animated = true);
        void UpdateCalendarListViewHeaderLabel(string newFormattedDate);
        void UpdateCalendarListItemAfterUpdateRsvp(EventAttendee attendee, EventAttendee oldAttendee);
        void EnabledOrDisabledCalendarTypeSwitching(bool enable);
        void UpdateAllTeamsCalSubscription();

        /// <summary>
        /// Toggles the shared ProgressIndicator instance; callable only through the interface type
        /// unless a class declares its own IsBusy.
        /// </summary>
        public void IsBusy(bool isBusy)
        {
            if (isBusy)
            {
                ProgressIndicator.Instance.ShowProgress();
            }
            else
            {
                ProgressIndicator.Instance.HideProgress();
            }
        }
    }
}
