/*
 * Connects a DateEdit element to the native iOS date editor in both directions. Property changes
 * flow to the control through UpdateValue and UpdateAll, and DateDelegate callbacks return year,
 * month and day values through the SetDateFromNative family, which keeps the time of day already
 * stored and clamps the main date to MinDate and MaxDate. UseNativePicker chooses between the
 * control's built-in picker and an AdvancedDatePickerDelegate that shows a separate dialog. A
 * Locker stops UpdateDialogState from running while UpdatePicker resets the picker state, and the
 * date icon is loaded and colored the same way as the other trailing icons.
 */
using System;
using Microsoft.Maui;
using Foundation;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.Internal;
using static DevExpress.Maui.Core.Internal.MauiReflection;
using UIKit;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Editors.iOS.Internal;

namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Picker delegate that sends show, dismiss and property-refresh requests to an
    /// AdvancedDateEditPickerDialogWrapper instead of the native picker. The wrapper, and the
    /// handler of the wrapper's popup, are held only through weak references, so each call is
    /// skipped once its target has been collected.
    /// </summary>
    class AdvancedDatePickerDelegate : DateEditPickerDelegate {
        WeakReference handlerRef;
        WeakReference dialogWrapperRef;
        public AdvancedDatePickerDelegate(DateEdit dateEdit) {
            DialogWrapper = new AdvancedDateEditPickerDialogWrapper(dateEdit);
            // The handler is read from the wrapper's popup right after the wrapper is created, so
            // that Dispose can disconnect it later.
            handlerRef = new WeakReference(ViewHelper.ToHandler(DialogWrapper.Popup));
        }
        internal AdvancedDateEditPickerDialogWrapper DialogWrapper {
            get => dialogWrapperRef.Target as AdvancedDateEditPickerDialogWrapper;
            set => dialogWrapperRef = new WeakReference(value);
        }
        IPlatformViewHandler Handler => handlerRef.Target as IPlatformViewHandler;
        public override void Dismiss() {
            DialogWrapper?.Dismiss();
        }
        public override void UpdatePickerProperties() {
            DialogWrapper?.UpdatePickerProperties();
        }
        public override void Show() {
            DialogWrapper?.Show();
        }
        public override bool IsFirstResponder() {
            // The picker counts as focused exactly while the dialog is open; a collected wrapper
            // reads as false.
            return DialogWrapper?.IsDialogOpened ?? false;
        }
        public override bool IsNativePicker() {
            return false;
        }
        protected override void Dispose(bool disposing) {
            // When called with disposing false, nothing is released, not even by the base class.
            if(!disposing) return;
            DialogWrapper?.Dispose();
            Handler?.DisconnectHandler();
            base.Dispose(disposing);
        }
    }
    public class DateEditHandler : EditBaseHandler<DateEdit, DXDateEdit> {
        protected override DateEditActualAppearance ActualAppearance => (DateEditActualAppearance)base.ActualAppearance;
        /// <summary>
        /// Created on first use when UseNativePicker is false, reused afterwards, and disposed when
        /// switching to the native picker or when disconnecting.
        /// </summary>
        AdvancedDatePickerDelegate advancedPickerDelegate;
        internal override IDateEditController Controller => Element;
        DateDelegate DateDelegate { get; }
        /// <summary>
        /// Locked while UpdatePicker closes the dialog and clears IsPickerShown, so an
        /// IsPickerShown update arriving during that action skips UpdateDialogState.
        /// </summary>
        DevExpress.Maui.Core.Internal.Locker dialogStateLocker = new DevExpress.Maui.Core.Internal.Locker();
        public DateEditHandler() {
            // One delegate is created per handler; it is handed out through GetDelegate and also
            // set as the control's weak date delegate in SetupNativeControl.
            DateDelegate = new DateDelegate(this);
        }
        protected override NSObject GetDelegate() {
            return DateDelegate;
        }
        protected override DXDateEdit CreateNativeView() {
            return new DXDateEdit();
        }
        protected override void SetupNativeControl() {
            base.SetupNativeControl();
            Control.WeakDateDelegate = DateDelegate;
        }
        protected override void ConnectHandler(DXDateEdit nativeView) {
            base.ConnectHandler(nativeView);
            Element.RaiseForceChange += OnForceChange;
        }
        protected override void DisconnectHandler(DXDateEdit nativeView) {
            // The advanced delegate is detached from the native view before it is disposed, and
            // RaiseForceChange is unsubscribed before the base disconnect runs.
            if(advancedPickerDelegate != null) {
                nativeView.DatePickerDelegate = null;
                advancedPickerDelegate.Dispose();
                advancedPickerDelegate = null;
            }
            Element.RaiseForceChange -= OnForceChange;
            base.DisconnectHandler(nativeView);
        }
        void OnForceChange(object sender, EventArgs e) {
            if(IsPlatformViewDisposed())
                return;
            Control.ForceDateChanged();
        }
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch(property) {
                case nameof(DateEdit.DisplayFormat):
                    Control.Format = Element.DisplayFormat;
                    // The display text is read back from the control right after the format
                    // changes, so the element's display text follows the new format.
                    SetDisplayTextFromNative();
                    break;
                case nameof(DateEdit.Date):
                    UpdateDate();
                    break;
                case nameof(DateEdit.MinDate):
                    UpdateMinDate();
                    break;
                case nameof(DateEdit.MaxDate):
                    UpdateMaxDate();
                    break;
                case nameof(DateEdit.IsDateIconVisible):
                    Control.ShowDateIcon = Element.IsDateIconVisible;
                    break;
                case nameof(DateEdit.IsPickerShown):
                    UpdateDialogState();
                    break;
                case nameof(DateEdit.UseNativePicker):
                    UpdatePicker();
                    break;

                case nameof(DateEdit.DateIcon): UpdateDateIcon(); break;
                case nameof(DateEdit.DateIconColor): UpdateDateIconColor(); break;
                case nameof(DateEdit.IsFocused):
                    // With the native picker, focus drives IsPickerShown before the base handles
                    // focus as usual; see UpdateIsPickerShown.
                    UpdateIsPickerShown();
                    base.UpdateValue(property);
                break;
                case nameof(DateEdit.SetDateOnShowDialog): Control.SetDateOnShowDialog = Element.SetDateOnShowDialog; break;
                default: base.UpdateValue(property); break;
            }
        }
        void UpdateDate() {
            if(IsPlatformViewDisposed())
                return;
            if(Element.Date != null) {
                var date = Element.Date.Value;
                // Only the calendar day is sent to the control; a null Date clears the control's
                // date.
                Control.SetCurrentDate(date.Year, date.Month, date.Day);
            } else {
                Control.ClearCurrentDate();
            }
        }
        void UpdateMinDate() {
            if(IsPlatformViewDisposed())
                return;
            // Only year, month and day are passed; the time parts of MinDate and MaxDate stay on
            // the element.
            Control.SetMinDate(Element.MinDate.Year, Element.MinDate.Month, Element.MinDate.Day);
        }
        void UpdateMaxDate() {
            if(IsPlatformViewDisposed())
                return;
            Control.SetMaxDate(Element.MaxDate.Year, Element.MaxDate.Month, Element.MaxDate.Day);
        }
        internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            if(e.IconType == IconType.Date) {
                UpdateDateIcon();
            }
            else base.OnIconPropertyChanged(sender, e);
        }
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            Control.DisplayDateProvider = new DisplayDateProvider(Element);
            Control.Format = Element.DisplayFormat;
            // The date properties are applied before UpdatePicker and the dialog state, so the
            // picker sees the final range and date.
            UpdateDatePropertiesInRightOrder();
            UpdatePicker();
            // The dialog is opened or closed here only when IsPickerShown was explicitly set,
            // after UpdatePicker has chosen which picker to use.
            if(Element.IsSet(DateEdit.IsPickerShownProperty)) {
                UpdateDialogState();
            }
            Control.ShowDateIcon = Element.IsDateIconVisible;
            Control.SetDateOnShowDialog = Element.SetDateOnShowDialog;
        }
        /// <summary>
        /// MinDate and MaxDate go first, then Date, so the date is applied against the new range
        /// rather than the previous one.
        /// </summary>
        void UpdateDatePropertiesInRightOrder() {
            UpdateMinDate();
            UpdateMaxDate();
            UpdateDate();
        }
        void UpdateDialogState() {
            if(IsPlatformViewDisposed())
                return;
            dialogStateLocker.DoIfNotLocked(() => {
                if(Element.IsPickerShown) {
                    Control.ShowDateDialog();
                }
                else {
                    Control.HideDateDialog();
                }
            });
        }
        void UpdateIsPickerShown() {
            if(Element.UseNativePicker) {
                // IsPickerShown becomes true only while the element is focused and not read-only;
                // with the advanced picker, focus does not change it.
                Controller.SetValueFromRenderer(DateEdit.IsPickerShownProperty, Element.IsFocused && !Element.IsReadOnly);
            }
        }
        void UpdatePicker() {
            if(IsPlatformViewDisposed())
                return;
            // An open picker is closed and IsPickerShown reset to false under the lock before the
            // picker is swapped, so the old picker's dialog is not left open.
            if(Element.IsPickerShown) {
                dialogStateLocker.DoLockedAction(() => {
                    Control.HideDateDialog();
                    Controller.SetValueFromRenderer(DateEdit.IsPickerShownProperty, false);
                });
            }
            // For the native picker, the advanced delegate is detached and disposed; otherwise the
            // existing advanced delegate is reused, or one is created for the element.
            if(Element.UseNativePicker) {
                Control.DatePickerDelegate = null;
                advancedPickerDelegate?.Dispose();
                advancedPickerDelegate = null;
            } else {
                Control.DatePickerDelegate = advancedPickerDelegate ?? (advancedPickerDelegate = new AdvancedDatePickerDelegate(Element));
            }
        }
        protected override void UpdateIconColors() {
            base.UpdateIconColors();
            UpdateDateIconColor();
        }
        internal override void InitDefaultIcons() {
            if(IsPlatformViewDisposed())
                return;
            base.InitDefaultIcons();
            if(Element.GetDateIcon() != null) {
                // A custom date icon sets the index to -1 until the async UpdateDateIcon has
                // loaded the image and selected index 0.
                Control.DateIcon.ImageIndex = -1;
                UpdateDateIcon();
            }
        }
        /// <summary>
        /// Trailing icons come in this order: clear, date, the generic end icon and the error icon,
        /// each routing its tap to the controller.
        /// </summary>
        protected override NSArray<DXIconSettings> RequestDefaultTrailingIcons() {
            return NSArray<DXIconSettings>.FromNSObjects(
                new ClearIconSettings(Controller.SendClearIconClicked),
                new DateIconSettings(Controller.SendDateIconClicked),
                new DefaultIconSettings(Controller.SendEndIconClicked),
                new ErrorIconSettings(Controller.SendErrorIconClicked)
            );
        }
        internal override void OnIconsClearing() {
            if(IsPlatformViewDisposed())
                return;
            Control.DateIcon?.Dispose();
            base.OnIconsClearing();
        }
        /// <summary>
        /// Native text changes are ignored; the date and display text arrive through DateDelegate
        /// instead.
        /// </summary>
        internal override void OnTextChanged(string newText, NSString reason) {
        }
        void UpdateDateIconColor() {
            if(IsPlatformViewDisposed())
                return;
            if(Control.DateIcon == null) return;
            Control.DateIcon.IconColor = ActualAppearance.DateIconColor.ToIconUIColorDX();
            Control.DateIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
            Control.DateIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
        }
        async void UpdateDateIcon() {
            if(IsPlatformViewDisposed())
                return;
            if(Control?.DateIcon == null) return;
            await ImageConverter.SetPlatformImageAsync(this, Element.GetDateIcon(), img => {
                if(IsPlatformViewDisposed())
                    return;
                // The loaded image replaces slot 0 of the date icon, and that slot is then
                // selected.
                Control.DateIcon.ReplaceImage(0, img);
                Control.DateIcon.ImageIndex = 0;
            });
        }
        internal void SetDateFromNative(int year, int month, int day) {
            // A negative year means the control has no date, and Date is set to null.
            if(year >= 0) {
                var oldDate = Element.Date ?? default(DateTime);
                // Only the day is shifted, so the time of day is kept. For example, an old Date of
                // day 1 at 14:30 and a pick of day 5 in the same month give a diff of 4 days and a
                // new value of day 5 at 14:30. With no old Date, the calculation starts from
                // DateTime's default, so the time is 00:00.
                var diff = new DateTime(year, month, day) - oldDate.Date;
                var newDate = oldDate + diff;
                // Clamping replaces the value with MaxDate or MinDate as they stand, including
                // their own time of day.
                if(newDate > Element.MaxDate) newDate = Element.MaxDate;
                else if(newDate < Element.MinDate) newDate = Element.MinDate;
                Controller.SetValueFromRenderer(DateEdit.DateProperty, newDate);
            } else {
                Controller.SetValueFromRenderer(DateEdit.DateProperty, null);
            }
        }
        internal void SetMinDateFromNative(int year, int month, int day) {
            if(year >= 0) {
                var oldDate = Element.MinDate;
                // Only the day changes; hour, minute, second, millisecond and Kind are copied from
                // the current MinDate, and a negative year leaves MinDate untouched.
                var newDate = new DateTime(year, month, day, oldDate.Hour, oldDate.Minute, oldDate.Second, oldDate.Millisecond, oldDate.Kind);
                Controller.SetValueFromRenderer(DateEdit.MinDateProperty, newDate);
            }
        }
        internal void SetMaxDateFromNative(int year, int month, int day) {
            if(year >= 0) {
                var oldDate = Element.MaxDate;
                // Same rule as for MinDate: the new day keeps the current MaxDate's time parts and
                // Kind.
                var newDate = new DateTime(year, month, day, oldDate.Hour, oldDate.Minute, oldDate.Second, oldDate.Millisecond, oldDate.Kind);
                Controller.SetValueFromRenderer(DateEdit.MaxDateProperty, newDate);
            }
        }
    }
}
