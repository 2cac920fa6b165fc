/*
 * Implements a checkbox view with an optional label whose state is a nullable bool held in a
 * two-way bindable property, where null is the indeterminate state; every change callback on that
 * property raises CheckedChanged. Three image properties, one each for the checked, unchecked and
 * indeterminate states, forward their values to lazily created image source connectors. When a
 * connector reports a new actual source, the control raises an internal IconPropertyChanged event
 * tagged with the icon kind and property name. Appearance changes arriving through
 * IAppearanceOwner are relayed to InvalidateView subscribers, and CheckEditStateHelper computes
 * the next state for user input.
 */
using DevExpress.Maui.Core.Internal;
using System;
using System.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class CheckEdit : View, IAppearanceOwner, IDXViewController {
        /// <summary>
        /// The body is empty on purpose: calling any static member of this type runs the static
        /// constructor below, so calling Init forces the handler registration in it to happen.
        /// </summary>
        internal static void Init() { }
        /// <summary>
        /// Registers the bindable properties for CheckEdit; each Create call takes the property
        /// name, a default value and, where given, a change callback and a binding mode.
        /// </summary>
        static readonly BPRegistrar<CheckEdit> builder = new BPRegistrar<CheckEdit>();
        /// <summary>
        /// Defaults to false and binds two-way so a bound source receives toggles made in the
        /// control. The callback ignores the old and new values and only raises CheckedChanged.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = builder.Create<bool?>("IsChecked" , false,
            (x, ov, nv) => {
                x.OnCheckedPropertyChanged();
            }
        , mode: BindingMode.TwoWay);
        public static readonly BindableProperty LabelProperty = builder.Create<string>("Label");
        /// <summary>
        /// Read by CheckEditStateHelper.GetNextValue; it does not stop code from assigning null to
        /// IsChecked directly.
        /// </summary>
        public static readonly BindableProperty AllowIndeterminateInputProperty = builder.Create<bool>("AllowIndeterminateInput", false);
        public static readonly BindableProperty CheckBoxPositionProperty = builder.Create<CheckBoxPosition>("CheckBoxPosition", CheckBoxPosition.Start);
        public static readonly BindableProperty CheckBoxAlignmentProperty = builder.Create<TextAlignment>("CheckBoxAlignment", TextAlignment.Center);
        public static readonly BindableProperty LabelHorizontalAlignmentProperty = builder.Create<TextAlignment>("LabelHorizontalAlignment", TextAlignment.Start);
        public static readonly BindableProperty LabelVerticalAlignmentProperty = builder.Create<TextAlignment>("LabelVerticalAlignment", TextAlignment.Center);
        public static readonly BindableProperty CheckBoxIndentProperty = builder.Create<double>("CheckBoxIndent", 0d);
        /// <summary>
        /// The callback pushes the new source into its connector. Reading the connector property
        /// runs EnsureCtor, so the first image assignment is what creates all three connectors.
        /// </summary>
        public static readonly BindableProperty CheckedCheckBoxImageProperty = builder.Create<ImageSource>("CheckedCheckBoxImage", null,
            new BPChangeDelegate<CheckEdit, ImageSource>((x, ov, nv) => {
                x.CheckedCheckBoxImageSourceConnector.Source = nv;
            }), mode: BindingMode.OneWay);
        public static readonly BindableProperty UncheckedCheckBoxImageProperty = builder.Create<ImageSource>("UncheckedCheckBoxImage", null,
            new BPChangeDelegate<CheckEdit, ImageSource>((x, ov, nv) => {
                x.UncheckedCheckBoxImageSourceConnector.Source = nv;
            }), mode: BindingMode.OneWay);
        public static readonly BindableProperty IndeterminateCheckBoxImageProperty = builder.Create<ImageSource>("IndeterminateCheckBoxImage", null,
            new BPChangeDelegate<CheckEdit, ImageSource>((x, ov, nv) => {
                x.IndeterminateCheckBoxImageSourceConnector.Source = nv;
            }), mode: BindingMode.OneWay);
        /// <summary>
        /// The color properties default to null and bind one-way only, so the control never writes
        /// them back to a source.
        /// </summary>
        public static readonly BindableProperty CheckBoxColorProperty = builder.Create<Color>("CheckBoxColor", null, mode: BindingMode.OneWay);
        public static readonly BindableProperty CheckedCheckBoxColorProperty = builder.Create<Color>("CheckedCheckBoxColor", null, mode: BindingMode.OneWay);
        public static readonly BindableProperty DisabledCheckBoxColorProperty = builder.Create<Color>("DisabledCheckBoxColor", null, mode: BindingMode.OneWay);
        public static readonly BindableProperty DisabledCheckedCheckBoxColorProperty = builder.Create<Color>("DisabledCheckedCheckBoxColor", null, mode: BindingMode.OneWay);
        public static readonly BindableProperty LabelColorProperty = builder.Create<Color>("LabelColor", null, mode: BindingMode.OneWay);
        public static readonly BindableProperty DisabledLabelColorProperty = builder.Create<Color>("DisabledLabelColor", null, mode: BindingMode.OneWay);
        public static readonly BindableProperty LabelFontAttributesProperty = builder.Create<FontAttributes>("LabelFontAttributes", FontAttributes.None, mode: BindingMode.OneWay);
        public static readonly BindableProperty LabelFontFamilyProperty = builder.Create<string>("LabelFontFamily", null, mode: BindingMode.OneWay);
        /// <summary>
        /// Defaults to 0; the FontSizeConverter on the LabelFontSize property lets XAML supply this
        /// value as text.
        /// </summary>
        public static readonly BindableProperty LabelFontSizeProperty = builder.Create<double>("LabelFontSize", 0d, mode: BindingMode.OneWay);
        public static readonly BindableProperty LabelTextDecorationsProperty = builder.Create<TextDecorations>("LabelTextDecorations", TextDecorations.None, mode: BindingMode.OneWay);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = builder.Create<bool>("FontAutoScalingEnabled", true, mode: BindingMode.OneWay);
        public static readonly BindableProperty PaddingProperty = builder.Create<Thickness>("Padding", default(Thickness));
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so editor
        /// handlers are registered before a CheckEdit can be displayed.
        /// </summary>
        static CheckEdit() {
            Internal.EditorsHandlersRegistrar.Init();
        }
        public CheckEdit() {
            // Only the appearance object is built here; the image connectors are created later, on
            // first access, by EnsureCtor.
            ActualAppearance = new CheckEditActualAppearance(this);
        }
        /// <summary>
        /// Guards EnsureCtor so OnBeforeCtor and OnAfterCtor run at most once per instance.
        /// </summary>
        bool isCtorInitialized;
        /// <summary>
        /// The flag is set before the hooks run, so a hook that reaches a connector getter returns
        /// the current field instead of re-entering the hooks.
        /// </summary>
        protected void EnsureCtor() {
            if(isCtorInitialized) return;
            isCtorInitialized = true;
            OnBeforeCtor();
            OnAfterCtor();
        }
        /// <summary>
        /// Creates the three connectors and wires each one's ActualSourceChanged to the handler for
        /// its icon kind. An override that skips the base call leaves the connector fields null,
        /// and the image change callbacks then fail when they assign Source.
        /// </summary>
        protected virtual void OnBeforeCtor() {
            checkedCheckBoxImageSourceConnector = new DXImageSourceConnector(this);
            uncheckedCheckBoxImageSourceConnector = new DXImageSourceConnector(this);
            indeterminateCheckBoxImageSourceConnector = new DXImageSourceConnector(this);
            checkedCheckBoxImageSourceConnector.ActualSourceChanged += (s, e) => OnCheckedIconPropertyChanged(s);
            uncheckedCheckBoxImageSourceConnector.ActualSourceChanged += (s, e) => OnUncheckedIconPropertyChanged(s);
            indeterminateCheckBoxImageSourceConnector.ActualSourceChanged += (s, e) => OnIndeterminateIconPropertyChanged(s);
        }
        /// <summary>
        /// Empty hook for derived types; it runs after OnBeforeCtor, so the connectors exist by
        /// then.
        /// </summary>
        protected virtual void OnAfterCtor() {}
        /// <summary>
        /// Returns the connector's resolved ActualSource.Source rather than the raw
        /// CheckedCheckBoxImage value; the getter runs EnsureCtor first.
        /// </summary>
        internal ImageSource GetCheckedCheckBoxImage() {
            return CheckedCheckBoxImageSourceConnector.ActualSource.Source;
        }
        internal ImageSource GetUncheckedCheckBoxImage() {
            return UncheckedCheckBoxImageSourceConnector.ActualSource.Source;
        }
        internal ImageSource GetIndeterminateCheckBoxImage() {
            return IndeterminateCheckBoxImageSourceConnector.ActualSource.Source;
        }
        /// <summary>
        /// true is checked, false is unchecked, and null is the indeterminate state that has its
        /// own image.
        /// </summary>
        public bool? IsChecked {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
        public string Label {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
        public bool AllowIndeterminateInput {
            get { return (bool)GetValue(AllowIndeterminateInputProperty); }
            set { SetValue(AllowIndeterminateInputProperty, value); }
        }
        public CheckBoxPosition CheckBoxPosition {
            get { return (CheckBoxPosition)GetValue(CheckBoxPositionProperty); }
            set { SetValue(CheckBoxPositionProperty, value); }
        }
        public TextAlignment CheckBoxAlignment {
            get { return (TextAlignment)GetValue(CheckBoxAlignmentProperty); }
            set { SetValue(CheckBoxAlignmentProperty, value); }
        }
        public TextAlignment LabelHorizontalAlignment {
            get { return (TextAlignment)GetValue(LabelHorizontalAlignmentProperty); }
            set { SetValue(LabelHorizontalAlignmentProperty, value); }
        }
        public TextAlignment LabelVerticalAlignment {
            get { return (TextAlignment)GetValue(LabelVerticalAlignmentProperty); }
            set { SetValue(LabelVerticalAlignmentProperty, value); }
        }
        public double CheckBoxIndent {
            get { return (double)GetValue(CheckBoxIndentProperty); }
            set { SetValue(CheckBoxIndentProperty, value); }
        }
        public ImageSource CheckedCheckBoxImage {
            get { return (ImageSource)GetValue(CheckedCheckBoxImageProperty); }
            set { SetValue(CheckedCheckBoxImageProperty, value); }
        }
        public ImageSource UncheckedCheckBoxImage {
            get { return (ImageSource)GetValue(UncheckedCheckBoxImageProperty); }
            set { SetValue(UncheckedCheckBoxImageProperty, value); }
        }
        public ImageSource IndeterminateCheckBoxImage {
            get { return (ImageSource)GetValue(IndeterminateCheckBoxImageProperty); }
            set { SetValue(IndeterminateCheckBoxImageProperty, value); }
        }
        public Color CheckBoxColor {
            get { return (Color)GetValue(CheckBoxColorProperty); }
            set { SetValue(CheckBoxColorProperty, value); }
        }
        public Color CheckedCheckBoxColor {
            get { return (Color)GetValue(CheckedCheckBoxColorProperty); }
            set { SetValue(CheckedCheckBoxColorProperty, value); }
        }
        public Color DisabledCheckBoxColor {
            get { return (Color)GetValue(DisabledCheckBoxColorProperty); }
            set { SetValue(DisabledCheckBoxColorProperty, value); }
        }
        public Color DisabledCheckedCheckBoxColor {
            get { return (Color)GetValue(DisabledCheckedCheckBoxColorProperty); }
            set { SetValue(DisabledCheckedCheckBoxColorProperty, value); }
        }
        public Color LabelColor {
            get { return (Color)GetValue(LabelColorProperty); }
            set { SetValue(LabelColorProperty, value); }
        }
        public Color DisabledLabelColor {
            get { return (Color)GetValue(DisabledLabelColorProperty); }
            set { SetValue(DisabledLabelColorProperty, value); }
        }
        public FontAttributes LabelFontAttributes {
            get { return (FontAttributes)GetValue(LabelFontAttributesProperty); }
            set { SetValue(LabelFontAttributesProperty, value); }
        }
        public string LabelFontFamily {
            get { return (string)GetValue(LabelFontFamilyProperty); }
            set { SetValue(LabelFontFamilyProperty, value); }
        }
        /// <summary>
        /// FontSizeConverter turns text given in XAML into the double this property stores.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double LabelFontSize {
            get { return (double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }
        public TextDecorations LabelTextDecorations {
            get { return (TextDecorations)GetValue(LabelTextDecorationsProperty); }
            set { SetValue(LabelTextDecorationsProperty, value); }
        }
        public bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }
        public Thickness Padding {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
        /// <summary>
        /// Created in the constructor and never replaced, since the property has only a getter.
        /// </summary>
        public CheckEditActualAppearance ActualAppearance { get; }
        public event EventHandler CheckedChanged;
        /// <summary>
        /// The null-conditional call makes raising with no subscribers a no-op.
        /// </summary>
        void RaiseCheckedChanged() => CheckedChanged?.Invoke(this, System.EventArgs.Empty);
        DXImageSourceConnector checkedCheckBoxImageSourceConnector;
        /// <summary>
        /// Each connector getter runs EnsureCtor, so a connector exists on first use even though
        /// the constructor does not create it.
        /// </summary>
        DXImageSourceConnector CheckedCheckBoxImageSourceConnector { get { EnsureCtor(); return checkedCheckBoxImageSourceConnector; } }
        DXImageSourceConnector uncheckedCheckBoxImageSourceConnector;
        DXImageSourceConnector UncheckedCheckBoxImageSourceConnector { get { EnsureCtor(); return uncheckedCheckBoxImageSourceConnector; } }
        DXImageSourceConnector indeterminateCheckBoxImageSourceConnector;
        DXImageSourceConnector IndeterminateCheckBoxImageSourceConnector { get { EnsureCtor(); return indeterminateCheckBoxImageSourceConnector; } }
        /// <summary>
        /// The sender is ignored; each of the three handlers only maps its connector to an icon
        /// kind and the matching public property name.
        /// </summary>
        void OnCheckedIconPropertyChanged(object sender) {
            RaiseIconSourcePropertyChanged(CheckEditIconType.Checked, nameof(CheckedCheckBoxImage));
        }
        void OnUncheckedIconPropertyChanged(object sender) {
            RaiseIconSourcePropertyChanged(CheckEditIconType.Unchecked, nameof(UncheckedCheckBoxImage));
        }
        void OnIndeterminateIconPropertyChanged(object sender) {
            RaiseIconSourcePropertyChanged(CheckEditIconType.Indeterminate, nameof(IndeterminateCheckBoxImage));
        }
        /// <summary>
        /// Called from the IsChecked change callback, so programmatic sets and binding updates
        /// raise CheckedChanged the same way user input does.
        /// </summary>
        void OnCheckedPropertyChanged() {
            RaiseCheckedChanged();
        }
        /// <summary>
        /// The image sources are bindable objects that are not children of this view, so they do
        /// not inherit its binding context on their own. Only the images assigned when the context
        /// changes receive it here.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            SetInheritedContext(CheckedCheckBoxImage);
            SetInheritedContext(UncheckedCheckBoxImage);
            SetInheritedContext(IndeterminateCheckBoxImage);
        }
        /// <summary>
        /// A null image is skipped. Otherwise the current BindingContext is set as the object's
        /// inherited context through MauiReflection.
        /// </summary>
        protected void SetInheritedContext(BindableObject bindableObject) {
            if(bindableObject != null) MauiReflection.BindableObject.SetInheritedBindingContext(bindableObject, BindingContext);
        }
        /// <summary>
        /// Carries the icon kind and property name so a listener can refresh only the image that
        /// changed.
        /// </summary>
        internal event EventHandler<Internal.CheckEditIconPropertyChangedEventArgs> IconPropertyChanged;
        internal void RaiseIconSourcePropertyChanged(CheckEditIconType iconType, string propertyName) {
            IconPropertyChanged?.Invoke(this, new Internal.CheckEditIconPropertyChangedEventArgs(iconType, propertyName));
        }
        /// <summary>
        /// Forwards the theme flag to InvalidateView subscribers, which receive this control as the
        /// sender.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
        /// <summary>
        /// The backing event is reachable only through the explicit
        /// IDXViewController.InvalidateView implementation, so callers must treat the control as
        /// IDXViewController to subscribe.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> invalidateView;
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { invalidateView += value; }
            remove { invalidateView -= value; }
        }
    }
    static class CheckEditStateHelper {
        /// <summary>
        /// Traced: null gives false; true gives null when allowIndeterminateInput is set, otherwise
        /// false; false gives true. With indeterminate input allowed, repeated calls cycle false,
        /// true, null, false, and without it they alternate between false and true.
        /// </summary>
        public static bool? GetNextValue(bool? currentValue, bool allowIndeterminateInput) {
            if(!currentValue.HasValue)
                return false;
            // Only a true value can lead to null, so the indeterminate state is reached after
            // checked, never after unchecked.
            if(currentValue.Value && allowIndeterminateInput)
                return null;
            return !currentValue.Value;
        }
    }
}
