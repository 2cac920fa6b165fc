/*
 * Connects a DateEdit to a calendar picker dialog. The constructor places the dialog's popup in
 * the editor's element tree, copies the editor's picker settings onto the calendar and dialog, and
 * subscribes to dialog, calendar and editor events. Show refreshes those settings and the editor's
 * date range before opening. OK and Clear write the calendar's selection back to DateEdit.Date
 * through ApplyValue and close the dialog, while Cancel only closes it. Editor property changes
 * are routed by name into UpdateCalendarProperty, calendar cell and disable-date events are
 * re-raised on the editor, and the editor's IsPickerShown follows the dialog's IsOpen. Dispose
 * detaches the popup and removes every handler the constructor added.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal;

public class AdvancedDateEditPickerDialogWrapper {
    DateEdit OwnerEdit { get; }
    internal DXCalendar Calendar { get { return Dialog.Picker; } }
    public View Popup { get { return Dialog.Popup; } }
    public bool IsDialogOpened { get { return Dialog.IsOpen; } }
    /// <summary>
    /// The dialog is created once per wrapper, and Calendar and Popup are read through it on each
    /// access rather than stored separately.
    /// </summary>
    AdvancedDatePickerDialog Dialog { get; } = new AdvancedDatePickerDialog();

    public AdvancedDateEditPickerDialogWrapper(DateEdit owner) {
        OwnerEdit = owner;
        // Adding the popup as a logical child of the editor puts it in the editor's element tree;
        // Dispose undoes this by setting Popup.Parent to null.
        owner.AddLogicalChild(Popup);
        // Initial copy of every property listed in UpdateCalendarProperties; later changes arrive
        // one at a time through OnDateEditPropertyChanged.
        UpdateCalendarProperties();

        Dialog.OkClicked += OnOkClicked;
        Dialog.CancelClicked += OnCancelClicked;
        Dialog.ClearClicked += OnClearClicked;
        Dialog.Opened += OnDialogOpened;
        Dialog.Closed += OnDialogClosed;

        Calendar.DisableDate += OnCalendarDisableDate;
        Calendar.CustomDayOfWeekCellAppearance += OnCalendarCustomDayOfWeekCellAppearance;
        Calendar.CustomDayCellAppearance += OnCalendarCustomDayCellAppearance;
        Calendar.CustomMonthCellAppearance += OnCalendarCustomMonthCellAppearance;
        Calendar.CustomYearCellAppearance += OnCalendarCustomYearCellAppearance;

        OwnerEdit.PropertyChanged += OnDateEditPropertyChanged;
        // Each selection change re-evaluates whether the clear button is enabled, so it is enabled
        // only while the calendar holds a date.
        Calendar.SelectedDateChanged += OnSelectedDateChanged;
    }

    /// <summary>
    /// A second call while the dialog is open does nothing. Otherwise all settings and the editor's
    /// Date, MinDate and MaxDate are pushed into the calendar first. Because Cancel leaves the
    /// calendar's selection as it was, this re-sync is what makes each opening start from the
    /// editor's current value.
    /// </summary>
    public void Show() {
        if(Dialog.IsOpen)
            return;

        UpdateCalendarProperties();
        UpdatePickerProperties();

        Dialog.IsOpen = true;
        // The Opened and Closed handlers also update IsPickerShown; calling it here reflects the
        // new IsOpen value on the editor right away.
        UpdateIsPickerShown();
    }
    /// <summary>
    /// Copies the editor's value and range into the calendar and then recomputes the clear button
    /// state from the newly assigned selection.
    /// </summary>
    public void UpdatePickerProperties() {
        Calendar.SelectedDate = OwnerEdit.Date;
        Calendar.MinDate = OwnerEdit.MinDate;
        Calendar.MaxDate = OwnerEdit.MaxDate;

        UpdateIsClearButtonEnabled();
    }
    public void Dismiss() {
        Dialog.IsOpen = false;
        UpdateIsPickerShown();
    }

    public void Dispose() {
        Popup.Parent = null;

        Dialog.OkClicked -= OnOkClicked;
        Dialog.CancelClicked -= OnCancelClicked;
        Dialog.ClearClicked -= OnClearClicked;
        Dialog.Opened -= OnDialogOpened;
        Dialog.Closed -= OnDialogClosed;
        Calendar.DisableDate -= OnCalendarDisableDate;
        Calendar.CustomDayOfWeekCellAppearance -= OnCalendarCustomDayOfWeekCellAppearance;
        Calendar.CustomDayCellAppearance -= OnCalendarCustomDayCellAppearance;
        Calendar.CustomMonthCellAppearance -= OnCalendarCustomMonthCellAppearance;
        Calendar.CustomYearCellAppearance -= OnCalendarCustomYearCellAppearance;
        Calendar.SelectedDateChanged -= OnSelectedDateChanged;

        OwnerEdit.PropertyChanged -= OnDateEditPropertyChanged;
    }
    /// <summary>
    /// Writes the editor's IsPickerShown bindable property from Dialog.IsOpen through MAUI's
    /// SetValueFromRenderer, reached by reflection.
    /// </summary>
    void UpdateIsPickerShown() {
        MauiReflection.Element.SetValueFromRenderer(OwnerEdit, DateEdit.IsPickerShownProperty, Dialog.IsOpen);
    }

    void OnOkClicked(object sender, EventArgs e) {
        ApplyValue();
    }
    void OnCancelClicked(object sender, EventArgs e) {
        Dismiss();
    }
    /// <summary>
    /// The selection is nulled before ApplyValue runs, so DateEdit.Date becomes null, the dialog
    /// closes, and PickerDisplayDate keeps its previous value.
    /// </summary>
    void OnClearClicked(object sender, EventArgs e) {
        Calendar.SelectedDate = null;
        ApplyValue();
    }
    /// <summary>
    /// The order is: write the editor's Date, close the dialog, then set PickerDisplayDate only
    /// when a day was chosen. For example, picking a day sets both Date and PickerDisplayDate to
    /// that day, and the display-date change comes back to Calendar.DisplayDate through
    /// OnDateEditPropertyChanged.
    /// </summary>
    internal void ApplyValue() {
        OwnerEdit.Date = Calendar.SelectedDate;
        Dismiss();
        if(Calendar.SelectedDate.HasValue) { OwnerEdit.PickerDisplayDate = Calendar.SelectedDate.Value; }
    }
    void OnDialogOpened(object sender, EventArgs e) {
        UpdateIsPickerShown();
    }
    void OnDialogClosed(object sender, EventArgs e) {
        UpdateIsPickerShown();
    }
    /// <summary>
    /// Every editor property change is forwarded by name; names with no case in
    /// UpdateCalendarProperty fall through the switch and are ignored.
    /// </summary>
    void OnDateEditPropertyChanged(object sender, PropertyChangedEventArgs e) {
        UpdateCalendarProperty(e.PropertyName);
    }
    void OnSelectedDateChanged(object sender, EventArgs e) {
        UpdateIsClearButtonEnabled();
    }
    void UpdateIsClearButtonEnabled() {
        Dialog.IsClearButtonEnabled = Calendar.SelectedDate.HasValue;
    }
    /// <summary>
    /// The calendar's cell-appearance and disable-date events are passed to the editor's Raise
    /// methods with the original event-args object, not a copy.
    /// </summary>
    void OnCalendarCustomYearCellAppearance(object sender, CustomSelectableCellAppearanceEventArgs e) {
        OwnerEdit.RaiseCalendarCustomYearCellAppearance(e);
    }
    void OnCalendarCustomMonthCellAppearance(object sender, CustomSelectableCellAppearanceEventArgs e) {
        OwnerEdit.RaiseCalendarCustomMonthCellAppearance(e);
    }
    void OnCalendarCustomDayCellAppearance(object sender, CustomSelectableCellAppearanceEventArgs e) {
        OwnerEdit.RaiseCalendarCustomDayCellAppearance(e);
    }
    void OnCalendarCustomDayOfWeekCellAppearance(object sender, CustomDayOfWeekCellAppearanceEventArgs e) {
        OwnerEdit.RaiseCalendarCustomDayOfWeekCellAppearance(e);
    }
    void OnCalendarDisableDate(object sender, DisableDateEventArgs e) {
        OwnerEdit.RaiseCalendarDisableDate(e);
    }
    /// <summary>
    /// Maps one editor property name to the calendar or dialog member it drives. Apart from
    /// PickerButtonAreaTemplate, the cases written as string literals read their value from
    /// OwnerEdit.ActualAppearance, and the nameof cases read the editor property itself. Every
    /// caller here passes the name explicitly, so CallerMemberName is not used.
    /// </summary>
    void UpdateCalendarProperty([CallerMemberName] string propertyName = null) {
        switch(propertyName) {
            case "PickerButtonAreaTemplate":
                Dialog.UpdateFooterContent(OwnerEdit);
                break;
            case "PickerButtonBackgroundColor":
                Dialog.ButtonBackgroundColor = OwnerEdit.ActualAppearance.PickerButtonBackgroundColor;
                break;
            case "PickerButtonPressedBackgroundColor":
                Dialog.ButtonPressedBackgroundColor = OwnerEdit.ActualAppearance.PickerButtonPressedBackgroundColor;
                break;
            case "PickerButtonTextColor":
                Dialog.ButtonTextColor = OwnerEdit.ActualAppearance.PickerButtonTextColor;
                break;
            case nameof(DateEdit.PickerClearButtonVisible):
                Dialog.IsClearButtonVisible = OwnerEdit.PickerClearButtonVisible;
                break;
            // Font scaling is applied to both the calendar and the dialog.
            case nameof(DateEdit.FontAutoScalingEnabled):
                Calendar.FontAutoScalingEnabled = OwnerEdit.FontAutoScalingEnabled;
                Dialog.FontAutoScalingEnabled = OwnerEdit.FontAutoScalingEnabled;
                break;
            // The same background color is given to both the calendar and the dialog.
            case "PickerBackgroundColor":
                Calendar.BackgroundColor = OwnerEdit.ActualAppearance.PickerBackgroundColor;
                Dialog.BackgroundColor = OwnerEdit.ActualAppearance.PickerBackgroundColor;
                break;
            case nameof(DateEdit.PickerActiveViewType):
                Calendar.ActiveViewType = OwnerEdit.PickerActiveViewType;
                break;
            case nameof(DateEdit.PickerDisplayDate):
                Calendar.DisplayDate = OwnerEdit.PickerDisplayDate;
                break;
            case "PickerFirstDayOfWeek":
                Calendar.FirstDayOfWeek = OwnerEdit.ActualAppearance.PickerFirstDayOfWeek;
                break;
            case "PickerShowTrailingDays":
                Calendar.ShowTrailingDays = OwnerEdit.ActualAppearance.PickerShowTrailingDays;
                break;
            case "PickerHorizontalCellSpacing":
                Calendar.HorizontalCellSpacing = OwnerEdit.ActualAppearance.PickerHorizontalCellSpacing;
                break;
            case "PickerVerticalCellSpacing":
                Calendar.VerticalCellSpacing = OwnerEdit.ActualAppearance.PickerVerticalCellSpacing;
                break;
            case nameof(DateEdit.PickerDayCellTemplate):
                Calendar.DayCellTemplate = OwnerEdit.PickerDayCellTemplate;
                break;
            case nameof(DateEdit.PickerDayOfWeekCellTemplate):
                Calendar.DayOfWeekCellTemplate = OwnerEdit.PickerDayOfWeekCellTemplate;
                break;
            case nameof(DateEdit.PickerMonthCellTemplate):
                Calendar.MonthCellTemplate = OwnerEdit.PickerMonthCellTemplate;
                break;
            case nameof(DateEdit.PickerYearCellTemplate):
                Calendar.YearCellTemplate = OwnerEdit.PickerYearCellTemplate;
                break;
            // Cell and header appearance objects are copied only when they are explicitly set on
            // the editor. An unset editor property leaves the calendar's own appearance in place,
            // including during the initial sync.
            case nameof(DateEdit.PickerDayCellAppearance):
                if(OwnerEdit.IsSet(DateEdit.PickerDayCellAppearanceProperty)) {
                    Calendar.DayCellAppearance = OwnerEdit.PickerDayCellAppearance;
                }
                break;
            case nameof(DateEdit.PickerDayOfWeekCellAppearance):
                if(OwnerEdit.IsSet(DateEdit.PickerDayOfWeekCellAppearanceProperty)) {
                    Calendar.DayOfWeekCellAppearance = OwnerEdit.PickerDayOfWeekCellAppearance;
                }
                break;
            case nameof(DateEdit.PickerMonthCellAppearance):
                if(OwnerEdit.IsSet(DateEdit.PickerMonthCellAppearanceProperty)) {
                    Calendar.MonthCellAppearance = OwnerEdit.PickerMonthCellAppearance;
                }
                break;
            case nameof(DateEdit.PickerYearCellAppearance):
                if(OwnerEdit.IsSet(DateEdit.PickerYearCellAppearanceProperty)) {
                    Calendar.YearCellAppearance = OwnerEdit.PickerYearCellAppearance;
                }
                break;
            case nameof(DateEdit.PickerHeaderAppearance):
                if(OwnerEdit.IsSet(DateEdit.PickerHeaderAppearanceProperty)) {
                    Calendar.HeaderAppearance = OwnerEdit.PickerHeaderAppearance;
                }
                break;
            case "PickerCellMinSize":
                Calendar.CellMinSize = OwnerEdit.ActualAppearance.PickerCellMinSize;
                break;
            // IsEnabled is not in the UpdateCalendarProperties list, so the popup follows the
            // editor's IsEnabled only through change notifications.
            case nameof(DateEdit.IsEnabled):
                Popup.IsEnabled = OwnerEdit.IsEnabled;
                break;
        }
    }
    /// <summary>
    /// Runs every case of UpdateCalendarProperty except IsEnabled. It is called at construction and
    /// on each Show, so the calendar's DisplayDate is also reset to the editor's PickerDisplayDate
    /// on every opening.
    /// </summary>
    void UpdateCalendarProperties() {
        UpdateCalendarProperty("PickerButtonAreaTemplate");
        UpdateCalendarProperty(nameof(DateEdit.PickerActiveViewType));
        UpdateCalendarProperty(nameof(DateEdit.PickerDisplayDate));
        UpdateCalendarProperty("PickerBackgroundColor");
        UpdateCalendarProperty("PickerButtonBackgroundColor");
        UpdateCalendarProperty("PickerButtonPressedBackgroundColor");
        UpdateCalendarProperty("PickerButtonTextColor");
        UpdateCalendarProperty("PickerFirstDayOfWeek");
        UpdateCalendarProperty("PickerShowTrailingDays");
        UpdateCalendarProperty("PickerHorizontalCellSpacing");
        UpdateCalendarProperty("PickerVerticalCellSpacing");
        UpdateCalendarProperty(nameof(DateEdit.PickerDayCellTemplate));
        UpdateCalendarProperty(nameof(DateEdit.PickerDayOfWeekCellTemplate));
        UpdateCalendarProperty(nameof(DateEdit.PickerMonthCellTemplate));
        UpdateCalendarProperty(nameof(DateEdit.PickerYearCellTemplate));
        UpdateCalendarProperty(nameof(DateEdit.PickerDayCellAppearance));
        UpdateCalendarProperty(nameof(DateEdit.PickerDayOfWeekCellAppearance));
        UpdateCalendarProperty(nameof(DateEdit.PickerMonthCellAppearance));
        UpdateCalendarProperty(nameof(DateEdit.PickerYearCellAppearance));
        UpdateCalendarProperty(nameof(DateEdit.PickerHeaderAppearance));
        UpdateCalendarProperty("PickerCellMinSize");
        UpdateCalendarProperty(nameof(DateEdit.FontAutoScalingEnabled));
        UpdateCalendarProperty(nameof(DateEdit.PickerClearButtonVisible));
    }
}
