/*
 * A time editor that keeps two bindable views of one value in step: a nullable DateTime Time and a
 * nullable TimeSpan. A change to either runs its callback, which converts the value through
 * DateTimeConverter and writes the other property with SetValueFromRenderer while a lock flag
 * mutes the echo callback; it then raises TimeChanged and executes TimeChangedCommand. Native
 * pickers report an hour and minute through SetTimeFromNative, which enters the same path by
 * writing Time. Through ITimeEditController, the time icon learns whether any click handler or
 * command exists and runs both on click. FinishEdit raises the internal RaiseForceChange event.
 */
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using System;
using System.ComponentModel;
using DevExpress.Maui.Editors.Internal;
using System.Windows.Input;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
    public class TimeEdit : EditBase, ITimeEditController {
        static readonly BPRegistrar<TimeEdit> builder = new BPRegistrar<TimeEdit>();
        /// <summary>
        /// TwoWay by default, so bound sources get updates written back; the change callback keeps
        /// TimeSpan in step.
        /// </summary>
        public static readonly BindableProperty TimeProperty = builder.Create<DateTime?>(nameof(Time), default,
            (x, ov, nv) => x.OnTimeChanged(), bindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty TimeSpanProperty = builder.Create<TimeSpan?>(nameof(TimeSpan), default,
            (x, ov, nv) => x.OnTimeSpanChanged(), bindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty TimeFormatModeProperty = builder.Create<TimeFormatMode>(nameof(TimeFormatMode), TimeFormatMode.Auto,
            bindingMode: BindingMode.OneWay);
        /// <summary>
        /// The new icon goes to the connector, whose ActualSourceChanged calls
        /// OnTimeIconPropertyChanged.
        /// </summary>
        public static readonly BindableProperty TimeIconProperty = builder.Create<ImageSource>(nameof(TimeIcon),
            (x, ov, nv) => x.TimeIconImageSourceConnector.Source = nv);
        public static readonly BindableProperty TimeIconCommandProperty = BindingUtils.Instance.CreateBindableProperty<TimeEdit, ICommand>(nameof(TimeIconCommand), null,
            BindingMode.OneWay);
        public static readonly BindableProperty TimeIconCommandParameterProperty = BindingUtils.Instance.CreateBindableProperty<TimeEdit, object>(nameof(TimeIconCommandParameter), null,
            BindingMode.OneWay);
        public static readonly BindableProperty TimeChangedCommandProperty = builder.Create<ICommand>(nameof(TimeChangedCommand), null,
            bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty TimeChangedCommandParameterProperty = builder.Create<object>(nameof(TimeChangedCommandParameter),
            null, bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty IsTimeIconVisibleProperty = builder.Create<bool>(nameof(IsTimeIconVisible), true,
           bindingMode: BindingMode.OneWay);
        /// <summary>
        /// TwoWay, so a bound source sees the picker's shown state written back.
        /// </summary>
        public static readonly BindableProperty IsPickerShownProperty = builder.Create<bool>(nameof(IsPickerShown), false,
           bindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty TimeIconColorProperty = builder.Create<Color>(nameof(TimeIconColor), DXColor.NullColor,
           bindingMode: BindingMode.OneWay);
        internal static readonly BindableProperty FormatProperty = BindingUtils.Instance.CreateBindableProperty<TimeEdit, string>(nameof(Format), null,
            BindingMode.OneWay);
        internal static readonly BindableProperty SetTimeOnShowDialogProperty = builder.Create<bool>(nameof(SetTimeOnShowDialog), true, bindingMode: BindingMode.OneWay);

        /// <summary>
        /// Backing delegate for the custom TimeIconClicked accessors; SendTimeIconClicked invokes
        /// it directly.
        /// </summary>
        HandledEventHandler timeIconClicked;
        DXImageSourceConnector timeIconImageSourceConnector;

        internal static void Init() { }


        public DateTime? Time {
            get { return (DateTime?)GetValue(TimeProperty); }
            set { SetValue(TimeProperty, value); }
        }
        public TimeSpan? TimeSpan {
            get { return (TimeSpan?)GetValue(TimeSpanProperty); }
            set { SetValue(TimeSpanProperty, value); }
        }
        public TimeFormatMode TimeFormatMode { get { return (TimeFormatMode)GetValue(TimeFormatModeProperty); } set { SetValue(TimeFormatModeProperty, value); } }
        public ImageSource TimeIcon { get { return (ImageSource)GetValue(TimeIconProperty); } set { SetValue(TimeIconProperty, value); } }
        public ICommand TimeIconCommand { get { return (ICommand)GetValue(TimeIconCommandProperty); } set { SetValue(TimeIconCommandProperty, value); } }
        public object TimeIconCommandParameter { get { return GetValue(TimeIconCommandParameterProperty); } set { SetValue(TimeIconCommandParameterProperty, value); } }
        public ICommand TimeChangedCommand { get { return (ICommand)GetValue(TimeChangedCommandProperty); } set { SetValue(TimeChangedCommandProperty, value); } }
        public object TimeChangedCommandParameter { get { return GetValue(TimeChangedCommandParameterProperty); } set { SetValue(TimeChangedCommandParameterProperty, value); } }
        public bool IsTimeIconVisible { get { return (bool)GetValue(IsTimeIconVisibleProperty); } set { SetValue(IsTimeIconVisibleProperty, value); } }
        public bool IsPickerShown { get { return (bool)GetValue(IsPickerShownProperty); } set { SetValue(IsPickerShownProperty, value); } }
        public Color TimeIconColor { get { return (Color)GetValue(TimeIconColorProperty); } set { SetValue(TimeIconColorProperty, value); } }
        internal string Format { get { return (string)GetValue(FormatProperty); } set { SetValue(FormatProperty, value); } }
        internal bool SetTimeOnShowDialog { get { return (bool)GetValue(SetTimeOnShowDialogProperty); } set { SetValue(SetTimeOnShowDialogProperty, value); } }
        public TimeEditActualAppearance ActualAppearance { get { return (TimeEditActualAppearance)base.ActualAppearance; } }
        /// <summary>
        /// EnsureCtor runs first so the connector exists even when TimeIcon's callback reaches it
        /// early.
        /// </summary>
        DXImageSourceConnector TimeIconImageSourceConnector { get { EnsureCtor(); return timeIconImageSourceConnector; } }
        public event HandledEventHandler TimeIconClicked {
            // Each add or remove reports the time icon's handled state again, since
            // HasTimeIconClickedHandler depends on this delegate.
            add { timeIconClicked += value; RaiseIconClickedHandledChanged(IconType.Time); }
            remove { timeIconClicked -= value; RaiseIconClickedHandledChanged(IconType.Time); }
        }
        public event EventHandler TimeChanged;


        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            timeIconImageSourceConnector = new DXImageSourceConnector(this);
            timeIconImageSourceConnector.ActualSourceChanged += (s, e) => OnTimeIconPropertyChanged(s);
        }
        internal ImageSource GetTimeIcon() {
            return TimeIconImageSourceConnector.ActualSource.Source;
        }
        protected override EditBaseActualAppearance CreateActualAppearance() {
            return new TimeEditActualAppearance(this);
        }
        /// <summary>
        /// Example: setting Time sets lockOnTimeSpanChanged, writes the converted TimeSpan, and
        /// OnTimeSpanChanged returns at its lock check, so TimeChanged fires once per change.
        /// </summary>
        void OnTimeChanged() {
            if (lockOnTimeChanged) return;
            lockOnTimeSpanChanged = true;
            // The current TimeSpan, or zero when it is null, is passed as the converter's second
            // argument.
            TimeSpan? newValue = DateTimeConverter.TimeSpanFromTime(Time, TimeSpan ?? default);
            MauiReflection.Element.SetValueFromRenderer(this, TimeSpanProperty, newValue);
            // The lock is cleared before the events run, so a handler that sets Time or TimeSpan
            // goes through the normal sync again.
            lockOnTimeSpanChanged = false;
            RaiseTimeChangedAndExecuteCommand();
        }
        void OnTimeSpanChanged() {
            if (lockOnTimeSpanChanged) return;
            lockOnTimeChanged = true;
            // Mirror of OnTimeChanged: the current Time, or default(DateTime) when null, is the
            // converter's second argument.
            DateTime? newValue = DateTimeConverter.TimeFromTimeSpan(TimeSpan, Time ?? default);
            MauiReflection.Element.SetValueFromRenderer(this, TimeProperty, newValue);
            lockOnTimeChanged = false;
            RaiseTimeChangedAndExecuteCommand();
        }
        /// <summary>
        /// Re-entry guards for the two change callbacks; each is true only while the other property
        /// is being written.
        /// </summary>
        bool lockOnTimeChanged;
        bool lockOnTimeSpanChanged;
        /// <summary>
        /// The event runs before the command, and both run after the two properties already agree.
        /// </summary>
        void RaiseTimeChangedAndExecuteCommand() {
            TimeChanged?.Invoke(this, EventArgs.Empty);
            ExecuteCommand(TimeChangedCommand, TimeChangedCommandParameter);
        }
        /// <summary>
        /// A negative hour clears Time to null. Otherwise the date, seconds, milliseconds and Kind
        /// come from the current Time, or from default(DateTime) when it is null: hour 9, minute 15
        /// with no Time gives 0001-01-01 09:15. An hour above 23 or a minute outside 0–59 makes the
        /// DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        internal void SetTimeFromNative(int hour, int minute) {
            DateTime? value = null;
            if (hour >= 0) {
                DateTime time = Time.GetValueOrDefault();
                value = new DateTime(time.Year, time.Month, time.Day, hour, minute, time.Second, time.Millisecond, time.Kind);
            }
            // Writing Time here runs OnTimeChanged, so TimeSpan, TimeChanged and
            // TimeChangedCommand all follow.
            MauiReflection.Element.SetValueFromRenderer(this, TimeProperty, value);
        }
        internal event EventHandler RaiseForceChange;
        /// <summary>
        /// True when an event handler is attached or a command is bound, even if the command cannot
        /// execute.
        /// </summary>
        bool ITimeEditController.HasTimeIconClickedHandler => timeIconClicked != null || TimeIconCommand != null;
        /// <summary>
        /// The event runs first and the command then runs whatever the handlers set; the result
        /// reflects only the handlers' Handled flag.
        /// </summary>
        bool ITimeEditController.SendTimeIconClicked() {
            HandledEventArgs e = new HandledEventArgs();
            timeIconClicked?.Invoke(this, e);
            ExecuteCommand(TimeIconCommand, TimeIconCommandParameter);
            return e.Handled;
        }
        /// <summary>
        /// Overrides the base FinishEdit completely and does nothing but notify RaiseForceChange
        /// subscribers.
        /// </summary>
        internal override void FinishEdit() {
            RaiseForceChange?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The sender is unused; the string matches the public TimeIcon property name.
        /// </summary>
        void OnTimeIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(IconType.Time, "TimeIcon");
        }
    }
}
