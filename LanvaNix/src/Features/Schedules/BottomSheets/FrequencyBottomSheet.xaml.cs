/*
 * Adapts the sheet to the frequency picked in the bound view model: it resizes the half-expanded
 * height, toggles the week-day, month-day and end-date sections, and seeds a default end date from
 * the event start. When the pick matches the existing series' saved frequency, that series' end
 * date replaces the default. It can also replay a fade-in of the week-day error message on the
 * main thread.
 */
using DevExpress.Maui.Editors;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class FrequencyBottomSheet : LanvaNix._Common.Components.BaseDXBottomSheet
{
    public FrequencyBottomSheet()
    { InitializeComponent(); }

    public void AnimateErrorMessage()
    {
        // The returned task is not awaited, so callers continue before the fade finishes.
        MainThread.InvokeOnMainThreadAsync(async () =>
        {
            // Resetting to zero first makes the fade replay even when the message is already
            // visible.
            WeekDaysErrorMessage.Opacity = 0;
            await WeekDaysErrorMessage.FadeTo(1);
        });
    }

    ManageEventViewModel? ViewModel => BindingContext as ManageEventViewModel;
    void OnFrequencyPickerSelectedIndexChanged(object? sender, EventArgs e)
    {
        // A null view model or list gives 0, the "none" layout; a selection missing from the list
        // gives -1, which matches no case and leaves the layout unchanged.
        var selectedIndex = ViewModel?.FrequencyList?.IndexOf(ViewModel?.SelectedFrequency) ?? 0;

        // This relies on a frequency's list position equalling its numeric code.
        var IsFrequencyEdit = ViewModel?.EventSerie is not null && (int)ManageEventViewModel.FrequencyCode(ViewModel.EventSerie.Frequency) == selectedIndex;

        switch (selectedIndex)
        {
            case 0: // none
                HalfExpandedRatio = 0.35;
                WeekDaysContainer.IsVisible = false;
                MonthDaysContainer.IsVisible = false;
                EndsContainer.IsVisible = false;
                break;
            case 1: // daily
                HalfExpandedRatio = 0.5;
                WeekDaysContainer.IsVisible = false;
                MonthDaysContainer.IsVisible = false;
                EndsContainer.IsVisible = true;
                ViewModel.EndsFrequency = ViewModel.StartDateTimeViewItem.DateTime.AddDays(5);
                break;
            case 2: // weekly
                HalfExpandedRatio = 0.7;
                WeekDaysContainer.IsVisible = true;
                MonthDaysContainer.IsVisible = false;
                EndsContainer.IsVisible = true;
                // Weekly defaults to five weeks (35 days) after the start; biweekly below doubles
                // it to 70 days.
                ViewModel.EndsFrequency = ViewModel.StartDateTimeViewItem.DateTime.AddDays(35);
                break;
            case 3: // biweekly
                HalfExpandedRatio = 0.7;
                WeekDaysContainer.IsVisible = true;
                MonthDaysContainer.IsVisible = false;
                EndsContainer.IsVisible = true;
                ViewModel.EndsFrequency = ViewModel.StartDateTimeViewItem.DateTime.AddDays(70);
                break;
            case 4: // monthly
                HalfExpandedRatio = 0.65;
                WeekDaysContainer.IsVisible = false;
                MonthDaysContainer.IsVisible = true;
                EndsContainer.IsVisible = true;
                ViewModel.EndsFrequency = ViewModel.StartDateTimeViewItem.DateTime.AddYears(1);
                break;
        }

        // Running after the switch lets the saved end date overwrite the default just assigned.
        if (IsFrequencyEdit)
        {
            if ((ViewModel.EventSerie?.EndDateTime ) != null)
            {
                var newEndDate = ViewModel.EventSerie!.EndDateTime!.Value.DateTimeInTimeZone(ViewModel.Event.LocalTimezone);
                ViewModel.EndsFrequency = newEndDate;
            }
        }
    }
}
