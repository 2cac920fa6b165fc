/*
 * A numeric input control that keeps its numeric state in a NumericEditManager and forwards its
 * bindable properties into it. When the manager's value changes, the change is written back into
 * Value, then ValueChanged is raised, then ValueChangedCommand runs. Clicks on the up and down
 * icons arrive through the INumericEditController methods. Handlers and commands run first, and
 * the manager steps the value by StepValue only when no handler marked the click handled. Focus
 * changes decide whether the manager validates during typing, and two image connectors created
 * after construction supply the icon images and raise icon-change notifications.
 */
namespace DevExpress.Maui.Editors {
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.Editors.Internal;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    public class NumericEdit : EditBase, INumericEditController {
        internal static new void Init() { }

        /// <summary>
        /// Hides the base Manager with a numeric-specific one; the initializer runs before the
        /// constructor body, so the manager already exists when the constructor copies values into
        /// it.
        /// </summary>
        internal new NumericEditManager Manager { get; } = new NumericEditManager();
        /// <summary>
        /// Property-changed callbacks fire only on changes, so the current values of these
        /// properties are copied into the manager once here, before validation mode and event
        /// wiring are set up.
        /// </summary>
        public NumericEdit() {
            Manager.AllowNullValue = AllowNullValue;
            Manager.AllowLooping = AllowLooping;
            Manager.Value = Value;
            Manager.MinValue = MinValue;
            Manager.MaxValue = MaxValue;
            // At construction IsFocused is false, so AllowValidate starts true whatever
            // ValidateOnTextInput holds.
            UpdateActualAllowValidation();
            Manager.ValueChanged += OnManagerValueChanged;
            // Both focus events share one handler, which tells focus gained from focus lost
            // through FocusEventArgs.IsFocused.
            Focused += OnFocusChanged;
            Unfocused += OnFocusChanged;
        }
        /// <summary>
        /// Shared registrar whose Create overloads give callbacks a typed NumericEdit, which lets
        /// the lambdas below reach Manager directly.
        /// </summary>
        static readonly BPRegistrar<NumericEdit> builder = new BPRegistrar<NumericEdit>();

        /// <summary>
        /// Two-way so that values pushed back by OnManagerValueChanged reach bound view models; the
        /// callback forwards every new value, null included, into the manager.
        /// </summary>
        public static readonly BindableProperty ValueProperty = builder.Create<decimal?>("Value", null,
            (x, ov, nv) => x.Manager.Value = nv, BindingMode.TwoWay);
        /// <summary>
        /// Defaults span the whole decimal range, so the manager starts with no effective bounds
        /// until these are set.
        /// </summary>
        public static readonly BindableProperty MinValueProperty = builder.Create<decimal>("MinValue", decimal.MinValue,
            (x, ov, nv) => x.Manager.MinValue = nv, BindingMode.OneWay);
        public static readonly BindableProperty MaxValueProperty = builder.Create<decimal>("MaxValue", decimal.MaxValue,
            (x, ov, nv) => x.Manager.MaxValue = nv, BindingMode.OneWay);
        /// <summary>
        /// No change callback: StepValue is read fresh on every up or down click and passed to the
        /// manager then.
        /// </summary>
        public static readonly BindableProperty StepValueProperty = builder.Create<decimal>("StepValue", 1, BindingMode.OneWay);
        /// <summary>
        /// Passed through unchanged to IncreaseValue and DecreaseValue with each step; nothing else
        /// in this class reads it.
        /// </summary>
        public static readonly BindableProperty MaxDecimalDigitCountProperty = builder.Create("MaxDecimalDigitCount", -1, BindingMode.OneWay);
        /// <summary>
        /// No change callback is registered, so this value reaches Manager.AllowLooping only
        /// through the constructor copy.
        /// </summary>
        public static readonly BindableProperty AllowLoopingProperty = builder.Create("AllowLooping", true, BindingMode.OneWay);
        public static readonly BindableProperty SelectValueOnFocusProperty = builder.Create("SelectValueOnFocus", false, BindingMode.OneWay);
        public static readonly BindableProperty DisplayFormatProperty = builder.Create("DisplayFormat", "", BindingMode.OneWay);
        /// <summary>
        /// Like AllowLooping, this reaches the manager only through the constructor copy.
        /// </summary>
        public static readonly BindableProperty AllowNullValueProperty = builder.Create("AllowNullValue", false, BindingMode.OneWay);
        public static readonly BindableProperty UpDownIconAlignmentProperty = builder.Create("UpDownIconAlignment", UpDownIconAlignment.End, BindingMode.OneWay);
        /// <summary>
        /// Setting an icon hands the source to its connector, and the connector's
        /// ActualSourceChanged then raises the icon notification from OnAfterCtor's subscriptions.
        /// </summary>
        public static readonly BindableProperty UpIconProperty = builder.Create<ImageSource>("UpIcon", null,
             (x, ov, nv) => x.UpIconImageSourceConnector.Source = nv, BindingMode.OneWay);
        public static readonly BindableProperty DownIconProperty = builder.Create<ImageSource>("DownIcon", null,
            (x, ov, nv) => x.DownIconImageSourceConnector.Source = nv, BindingMode.OneWay);
        public static readonly BindableProperty IsUpDownIconVisibleProperty = builder.Create("IsUpDownIconVisible", false, BindingMode.OneWay);
        public static readonly BindableProperty DownIconColorProperty = builder.Create("DownIconColor", DXColor.NullColor, BindingMode.OneWay);
        public static readonly BindableProperty UpIconColorProperty = builder.Create("UpIconColor", DXColor.NullColor, BindingMode.OneWay);
        public static readonly BindableProperty UpIconCommandProperty = builder.Create<ICommand>("UpIconCommand", null, BindingMode.OneWay);
        public static readonly BindableProperty UpIconCommandParameterProperty = builder.Create<object>("UpIconCommandParameter", null, BindingMode.OneWay);
        public static readonly BindableProperty DownIconCommandProperty = builder.Create<ICommand>("DownIconCommand", null, BindingMode.OneWay);
        public static readonly BindableProperty DownIconCommandParameterProperty = builder.Create<object>("DownIconCommandParameter", null, BindingMode.OneWay);
        public static readonly BindableProperty ValueChangedCommandProperty = builder.Create<ICommand>("ValueChangedCommand", null, BindingMode.OneWay);
        public static readonly BindableProperty ValueChangedCommandParameterProperty = builder.Create<object>("ValueChangedCommandParameter", null, BindingMode.OneWay);
        /// <summary>
        /// These affix properties are created through BindingUtils instead of the registrar and
        /// carry no change callbacks.
        /// </summary>
        public static readonly BindableProperty SuffixProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, string>("Suffix", string.Empty, propertyChanged: null, validateValue: null, coerceValue: null);
        public static readonly BindableProperty PrefixProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, string>("Prefix", string.Empty, propertyChanged: null, validateValue: null, coerceValue: null);
        public static readonly BindableProperty AffixIndentProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, double>("AffixIndent", 0d, propertyChanged: null, validateValue: null, coerceValue: null);
        public static readonly BindableProperty AffixFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, FontAttributes>("AffixFontAttributes", FontAttributes.None);
        public static readonly BindableProperty AffixFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, double>("AffixFontSize", 0d);
        public static readonly BindableProperty AffixFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, string>("AffixFontFamily", (string)null);
        public static readonly BindableProperty AffixColorProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, Color>("AffixColor", DXColor.Transparent);
        public static readonly BindableProperty DisabledAffixColorProperty = BindingUtils.Instance.CreateBindableProperty<NumericEdit, Color>("DisabledAffixColor", DXColor.Transparent);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty ValidateOnTextInputProperty = builder.Create("ValidateOnTextInput", true, (x, ov, nv) => x.UpdateActualAllowValidation());

        public decimal? Value {
            get { return (decimal?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        public decimal MinValue {
            get { return (decimal)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        public decimal MaxValue {
            get { return (decimal)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        public decimal StepValue {
            get { return (decimal)GetValue(StepValueProperty); }
            set { SetValue(StepValueProperty, value); }
        }
        public int MaxDecimalDigitCount {
            get { return (int)GetValue(MaxDecimalDigitCountProperty); }
            set { SetValue(MaxDecimalDigitCountProperty, value); }
        }
        public bool AllowLooping {
            get { return (bool)GetValue(AllowLoopingProperty); }
            set { SetValue(AllowLoopingProperty, value); }
        }
        public bool SelectValueOnFocus {
            get { return (bool)GetValue(SelectValueOnFocusProperty); }
            set { SetValue(SelectValueOnFocusProperty, value); }
        }
        public string DisplayFormat {
            get { return (string)GetValue(DisplayFormatProperty); }
            set { SetValue(DisplayFormatProperty, value); }
        }
        public bool AllowNullValue {
            get { return (bool)GetValue(AllowNullValueProperty); }
            set { SetValue(AllowNullValueProperty, value); }
        }
        public string Suffix {
            get { return (string)GetValue(SuffixProperty); }
            set { SetValue(SuffixProperty, value); }
        }
        public string Prefix {
            get { return (string)GetValue(PrefixProperty); }
            set { SetValue(PrefixProperty, value); }
        }
        public double AffixIndent {
            get { return (double)GetValue(AffixIndentProperty); }
            set { SetValue(AffixIndentProperty, value); }
        }
        public FontAttributes AffixFontAttributes {
            get { return (FontAttributes)GetValue(AffixFontAttributesProperty); }
            set { SetValue(AffixFontAttributesProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double AffixFontSize {
            get { return (double)GetValue(AffixFontSizeProperty); }
            set { SetValue(AffixFontSizeProperty, value); }
        }
        public string AffixFontFamily {
            get { return (string)GetValue(AffixFontFamilyProperty); }
            set { SetValue(AffixFontFamilyProperty, value); }
        }
        public Color AffixColor {
            get { return (Color)GetValue(AffixColorProperty); }
            set { SetValue(AffixColorProperty, value); }
        }
        public Color DisabledAffixColor {
            get { return (Color)GetValue(DisabledAffixColorProperty); }
            set { SetValue(DisabledAffixColorProperty, value); }
        }
        public UpDownIconAlignment UpDownIconAlignment {
            get { return (UpDownIconAlignment)GetValue(UpDownIconAlignmentProperty); }
            set { SetValue(UpDownIconAlignmentProperty, value); }
        }
        public bool IsUpDownIconVisible {
            get { return (bool)GetValue(IsUpDownIconVisibleProperty); }
            set { SetValue(IsUpDownIconVisibleProperty, value); }
        }
        public ImageSource UpIcon {
            get { return (ImageSource)GetValue(UpIconProperty); }
            set { SetValue(UpIconProperty, value); }
        }
        public ImageSource DownIcon {
            get { return (ImageSource)GetValue(DownIconProperty); }
            set { SetValue(DownIconProperty, value); }
        }
        public Color DownIconColor {
            get { return (Color)GetValue(DownIconColorProperty); }
            set { SetValue(DownIconColorProperty, value); }
        }
        public Color UpIconColor {
            get { return (Color)GetValue(UpIconColorProperty); }
            set { SetValue(UpIconColorProperty, value); }
        }
        public ICommand UpIconCommand {
            get { return (ICommand)GetValue(UpIconCommandProperty); }
            set { SetValue(UpIconCommandProperty, value); }
        }
        public object UpIconCommandParameter {
            get { return GetValue(UpIconCommandParameterProperty); }
            set { SetValue(UpIconCommandParameterProperty, value); }
        }
        public ICommand DownIconCommand {
            get { return (ICommand)GetValue(DownIconCommandProperty); }
            set { SetValue(DownIconCommandProperty, value); }
        }
        public object DownIconCommandParameter {
            get { return GetValue(DownIconCommandParameterProperty); }
            set { SetValue(DownIconCommandParameterProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ValidateOnTextInput {
            get { return (bool)GetValue(ValidateOnTextInputProperty); }
            set { SetValue(ValidateOnTextInputProperty, value); }
        }

        public ICommand ValueChangedCommand {
            get { return (ICommand)GetValue(ValueChangedCommandProperty); }
            set { SetValue(ValueChangedCommandProperty, value); }
        }
        public object ValueChangedCommandParameter {
            get { return GetValue(ValueChangedCommandParameterProperty); }
            set { SetValue(ValueChangedCommandParameterProperty, value); }
        }
        /// <summary>
        /// The cast relies on CreateActualAppearance returning a NumericEditActualAppearance.
        /// </summary>
        public new NumericEditActualAppearance ActualAppearance { get { return (NumericEditActualAppearance)base.ActualAppearance; } }
        /// <summary>
        /// Assigned only in OnAfterCtor; reach them through the properties below, not directly.
        /// </summary>
        DXImageSourceConnector upIconImageSourceConnector;
        DXImageSourceConnector downIconImageSourceConnector;
        /// <summary>
        /// EnsureCtor runs before the field is read, because UpIcon's change callback can reach
        /// this property.
        /// </summary>
        DXImageSourceConnector UpIconImageSourceConnector { get { EnsureCtor(); return upIconImageSourceConnector; } }
        DXImageSourceConnector DownIconImageSourceConnector { get { EnsureCtor(); return downIconImageSourceConnector; } }
        /// <summary>
        /// Builds the two connectors and routes each one's resolved-source change to the matching
        /// icon notification, tagged IncValue for up and DecValue for down.
        /// </summary>
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            this.upIconImageSourceConnector = new DXImageSourceConnector(this);
            this.downIconImageSourceConnector = new DXImageSourceConnector(this);
            this.upIconImageSourceConnector.ActualSourceChanged += (s, e) => OnUpIconPropertyChanged(s);
            this.downIconImageSourceConnector.ActualSourceChanged += (s, e) => OnDownIconPropertyChanged(s);
        }
        /// <summary>
        /// Returns the connector's resolved image rather than the raw UpIcon value.
        /// </summary>
        internal ImageSource GetUpIcon() {
            return UpIconImageSourceConnector.ActualSource.Source;
        }
        internal ImageSource GetDownIcon() {
            return DownIconImageSourceConnector.ActualSource.Source;
        }
        /// <summary>
        /// Supplies the appearance type that the ActualAppearance cast above expects.
        /// </summary>
        protected override EditBaseActualAppearance CreateActualAppearance() {
            return new NumericEditActualAppearance(this);
        }
        /// <summary>
        /// The inequality guard stops a loop: writing Value triggers its callback, which sets
        /// Manager.Value again. For example, if the manager moves from 4 to 5 while Value is 4,
        /// Value becomes 5, the callback assigns 5 back, and a second pass finds them equal.
        /// SetValueFromRenderer writes the property without replacing an existing binding, so the
        /// two-way binding stays in place.
        /// </summary>
        void OnManagerValueChanged(object sender, EventArgs e) {
            if (Value != Manager.Value) MauiReflection.Element.SetValueFromRenderer(this, ValueProperty, Manager.Value);
            // The event is raised before the command, and both run even when the guard above
            // skipped the write.
            ValueChanged?.Invoke(this, EventArgs.Empty);
            ExecuteCommand(ValueChangedCommand, ValueChangedCommandParameter);
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// AllowValidate is refreshed on every focus change. When ValidateOnTextInput is false,
        /// typing runs unvalidated while focused, so on losing focus the current Value is passed
        /// once through ValidateValue and the result becomes the manager's value.
        /// </summary>
        private void OnFocusChanged(object sender, FocusEventArgs e) {
            UpdateActualAllowValidation();
            if (!e.IsFocused && !ValidateOnTextInput) {                
                Manager.Value = Manager.ValidateValue(Value, true);
            }
        }

        void OnUpIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(IconType.IncValue, "UpIcon");
        }

        void OnDownIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(IconType.DecValue, "DownIcon");
        }

        /// <summary>
        /// If ValidateOnTextInput is true, the result is always true. If it is false, the result is
        /// true only while unfocused, which pauses validation during editing.
        /// </summary>
        void UpdateActualAllowValidation() {
            Manager.AllowValidate = (ValidateOnTextInput) || (!IsFocused);
        }

        public event HandledEventHandler UpIconClicked;

        public event HandledEventHandler DownIconClicked;

        /// <summary>
        /// The order is handlers first, then UpIconCommand, then the step. The command runs even
        /// when a handler set Handled, but the value is increased by StepValue only when Handled
        /// stays false. For example, with StepValue 1 and no handler, IncreaseValue(1,
        /// MaxDecimalDigitCount) runs and false is returned.
        /// </summary>
        bool INumericEditController.SendUpIconClicked() {
            HandledEventArgs HandledEventArgs = new HandledEventArgs();
            UpIconClicked?.Invoke(this, HandledEventArgs);
            ExecuteCommand(UpIconCommand, UpIconCommandParameter);
            if (!(HandledEventArgs.Handled)) {
                Manager.IncreaseValue(StepValue, MaxDecimalDigitCount);
            }
            return HandledEventArgs.Handled;
        }

        /// <summary>
        /// Mirrors SendUpIconClicked with the down event and command, calling DecreaseValue by
        /// StepValue only when no handler set Handled; the Handled flag is returned to the caller.
        /// </summary>
        bool INumericEditController.SendDownIconClicked() {
            HandledEventArgs HandledEventArgs = new HandledEventArgs();
            DownIconClicked?.Invoke(this, HandledEventArgs);
            ExecuteCommand(DownIconCommand, DownIconCommandParameter);
            if (!(HandledEventArgs.Handled)) {
                Manager.DecreaseValue(StepValue, MaxDecimalDigitCount);
            }
            return HandledEventArgs.Handled;
        }
    }
}
