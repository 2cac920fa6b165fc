/*
 * Defines a chip control whose look, icons and interaction are all configured through bindable
 * properties and whose gestures end up as events and commands. The static constructor registers
 * every property through one registrar. Three property callbacks push icon sources into
 * image-source connectors. The connectors' resolved-source changes come back out as the internal
 * IconPropertyChanged event. Tap, double tap, long press, remove-icon clicks and selection changes
 * each raise a handled-style event first and then run the matching command. While a TapCommand is
 * set, its CanExecute result drives IsEnabled. Appearance changes are forwarded to subscribers of
 * the view-controller invalidation event.
 */
using System;
using System.Windows.Input;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using MauiReflection = DevExpress.Maui.Core.Internal.MauiReflection;

namespace DevExpress.Maui.Editors { 
    /// <summary>
    /// A View whose appearance values sit in bindable properties; ChipActualAppearance is built
    /// over the instance, and appearance changes reach listeners through
    /// IDXViewController.InvalidateView.
    /// </summary>
    public class Chip : View, IDXViewController, IAppearanceOwner {
        /// <summary>
        /// Registrar that creates every bindable property below with Chip as the declaring type; it
        /// is assigned first in the static constructor because every Create call depends on it.
        /// </summary>
        private static readonly BPRegistrar<Chip> builder;
        /// <summary>
        /// The property fields are filled in the static constructor, not in field initializers, so
        /// they are created strictly in the order written there, after builder exists.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty;
        public static readonly BindableProperty CornerRadiusProperty;
        public static readonly BindableProperty TextColorProperty;
        public static readonly BindableProperty BorderColorProperty;
        public static readonly BindableProperty IconColorProperty;
        public static readonly BindableProperty CheckIconColorProperty;
        public static readonly BindableProperty RemoveIconColorProperty;
        public static readonly BindableProperty DisabledBackgroundColorProperty;
        public static readonly BindableProperty DisabledTextColorProperty;
        public static readonly BindableProperty DisabledBorderColorProperty;
        public static readonly BindableProperty DisabledIconColorProperty;
        public static readonly BindableProperty DisabledCheckIconColorProperty;
        public static readonly BindableProperty DisabledRemoveIconColorProperty;
        public static readonly BindableProperty PressedBackgroundColorProperty;
        public static readonly BindableProperty PressedTextColorProperty;
        public static readonly BindableProperty PressedBorderColorProperty;
        public static readonly BindableProperty PressedIconColorProperty;
        public static readonly BindableProperty PressedCheckIconColorProperty;
        public static readonly BindableProperty PressedRemoveIconColorProperty;
        public static readonly BindableProperty SelectedBackgroundColorProperty;
        public static readonly BindableProperty SelectedTextColorProperty;
        public static readonly BindableProperty SelectedBorderColorProperty;
        public static readonly BindableProperty SelectedIconColorProperty;
        public static readonly BindableProperty SelectedRemoveIconColorProperty;
        public static readonly BindableProperty SelectedDisabledBackgroundColorProperty;
        public static readonly BindableProperty SelectedDisabledTextColorProperty;
        public static readonly BindableProperty SelectedDisabledBorderColorProperty;
        public static readonly BindableProperty SelectedDisabledIconColorProperty;
        public static readonly BindableProperty SelectedDisabledRemoveIconColorProperty;
        public static readonly BindableProperty FontFamilyProperty;
        public static readonly BindableProperty FontSizeProperty;
        public static readonly BindableProperty FontAttributesProperty;
        public static readonly BindableProperty FontAutoScalingEnabledProperty;
        public static readonly BindableProperty UseRippleEffectProperty;
        public static readonly BindableProperty PaddingProperty;
        public static readonly BindableProperty TextProperty;
        public static readonly BindableProperty ContentTemplateProperty;
        public static readonly BindableProperty IconIndentProperty;
        public static readonly BindableProperty IconProperty;
        public static readonly BindableProperty RemoveIconProperty;
        public static readonly BindableProperty CheckIconProperty;
        public static readonly BindableProperty IconSizeProperty;
        public static readonly BindableProperty IsSelectedProperty;
        public static readonly BindableProperty RoundedIconProperty;
        public static readonly BindableProperty IsIconVisibleProperty;
        public static readonly BindableProperty IsRemoveIconVisibleProperty;
        public static readonly BindableProperty IsCheckIconVisibleProperty;
        /// <summary>
        /// Internal alignment properties, kept off the public surface but registered and bindable
        /// like the rest.
        /// </summary>
        internal static readonly BindableProperty VerticalContentAlignmentProperty;
        internal static readonly BindableProperty HorizontalContentAlignmentProperty;
        public static readonly BindableProperty TapCommandProperty;
        public static readonly BindableProperty TapCommandParameterProperty;
        public static readonly BindableProperty DoubleTapCommandProperty;
        public static readonly BindableProperty DoubleTapCommandParameterProperty;
        public static readonly BindableProperty LongPressCommandProperty;
        public static readonly BindableProperty LongPressCommandParameterProperty;
        public static readonly BindableProperty RemoveIconClickedCommandProperty;
        public static readonly BindableProperty RemoveIconClickedCommandParameterProperty;
        public static readonly BindableProperty SelectionChangedCommandProperty;
        public static readonly BindableProperty SelectionChangedCommandParameterProperty;
        /// <summary>
        /// Connectors for the three icon slots; they are created by OnBeforeCtor and should be read
        /// through the EnsureCtor-guarded properties below, never directly, so they are never used
        /// before they exist.
        /// </summary>
        DXImageSourceConnector iconImageSourceConnector;
        DXImageSourceConnector removeIconImageSourceConnector;
        DXImageSourceConnector checkIconImageSourceConnector;
        /// <summary>
        /// Runs once per process before any Chip member is used; registers every property and then
        /// calls EditorsHandlersRegistrar.Init so that handler setup is tied to the first use of
        /// this type.
        /// </summary>
        static Chip() {
            builder = new BPRegistrar<Chip>();
            // BorderThickness starts at 1 rather than 0, so a chip with no settings still has a
            // border one unit wide.
            BorderThicknessProperty = builder.Create(nameof(BorderThickness), 1d);
            CornerRadiusProperty = builder.Create(nameof(CornerRadius), DXCornerRadius.NullCornerRadius);
            // Every color property starts at DXColor.Default; none of them has a change callback
            // here, so a new color does not trigger any logic in this class.
            TextColorProperty = builder.Create(nameof(TextColor), DXColor.Default);
            BorderColorProperty = builder.Create(nameof(BorderColor), DXColor.Default);
            IconColorProperty = builder.Create(nameof(IconColor), DXColor.Default);
            CheckIconColorProperty = builder.Create(nameof(CheckIconColor), DXColor.Default);
            RemoveIconColorProperty = builder.Create(nameof(RemoveIconColor), DXColor.Default);
            DisabledBackgroundColorProperty = builder.Create(nameof(DisabledBackgroundColor), DXColor.Default);
            DisabledTextColorProperty = builder.Create(nameof(DisabledTextColor), DXColor.Default);
            DisabledBorderColorProperty = builder.Create(nameof(DisabledBorderColor), DXColor.Default);
            DisabledIconColorProperty = builder.Create(nameof(DisabledIconColor), DXColor.Default);
            DisabledCheckIconColorProperty = builder.Create(nameof(DisabledCheckIconColor), DXColor.Default);
            DisabledRemoveIconColorProperty = builder.Create(nameof(DisabledRemoveIconColor), DXColor.Default);
            PressedBackgroundColorProperty = builder.Create(nameof(PressedBackgroundColor), DXColor.Default);
            PressedTextColorProperty = builder.Create(nameof(PressedTextColor), DXColor.Default);
            PressedBorderColorProperty = builder.Create(nameof(PressedBorderColor), DXColor.Default);
            PressedIconColorProperty = builder.Create(nameof(PressedIconColor), DXColor.Default);
            PressedCheckIconColorProperty = builder.Create(nameof(PressedCheckIconColor), DXColor.Default);
            PressedRemoveIconColorProperty = builder.Create(nameof(PressedRemoveIconColor), DXColor.Default);
            SelectedBackgroundColorProperty = builder.Create(nameof(SelectedBackgroundColor), DXColor.Default);
            SelectedTextColorProperty = builder.Create(nameof(SelectedTextColor), DXColor.Default);
            SelectedBorderColorProperty = builder.Create(nameof(SelectedBorderColor), DXColor.Default);
            SelectedIconColorProperty = builder.Create(nameof(SelectedIconColor), DXColor.Default);
            SelectedRemoveIconColorProperty = builder.Create(nameof(SelectedRemoveIconColor), DXColor.Default);
            SelectedDisabledBackgroundColorProperty = builder.Create(nameof(SelectedDisabledBackgroundColor), DXColor.Default);
            SelectedDisabledTextColorProperty = builder.Create(nameof(SelectedDisabledTextColor), DXColor.Default);
            SelectedDisabledBorderColorProperty = builder.Create(nameof(SelectedDisabledBorderColor), DXColor.Default);
            SelectedDisabledIconColorProperty = builder.Create(nameof(SelectedDisabledIconColor), DXColor.Default);
            SelectedDisabledRemoveIconColorProperty = builder.Create(nameof(SelectedDisabledRemoveIconColor), DXColor.Default);
            FontFamilyProperty = builder.Create<string>(nameof(FontFamily));
            FontSizeProperty = builder.Create(nameof(FontSize), double.MinValue);
            FontAttributesProperty = builder.Create<FontAttributes>(nameof(FontAttributes));
            // FontAutoScalingEnabled, UseRippleEffect and RoundedIcon default to true, while the
            // three icon-visibility flags below default to false.
            FontAutoScalingEnabledProperty = builder.Create<bool>(nameof(FontAutoScalingEnabled), true);
            UseRippleEffectProperty = builder.Create<bool>(nameof(UseRippleEffect), true);
            PaddingProperty = builder.Create(nameof(Padding), DXThickness.NullThickness);
            TextProperty = builder.Create<string>(nameof(Text));
            ContentTemplateProperty = builder.Create<DataTemplate>(nameof(ContentTemplate));
            IconIndentProperty = builder.Create(nameof(IconIndent), 0d);
            // For each icon property the callback writes the new ImageSource into its connector.
            // It goes through the guarded getter, so the connector exists even if this callback
            // fires before the instance constructor body has run.
            IconProperty = builder.Create<ImageSource>(nameof(Icon), null, (x, ov, nv) => x.IconImageSourceConnector.Source = nv);
            RemoveIconProperty = builder.Create<ImageSource>(nameof(RemoveIcon), null, (x, ov, nv) => x.RemoveIconImageSourceConnector.Source = nv);
            CheckIconProperty = builder.Create<ImageSource>(nameof(CheckIcon), null, (x, ov, nv) => x.CheckIconImageSourceConnector.Source = nv);
            // The Size(double) constructor sets both dimensions, so the default icon size is 0 by
            // 0.
            IconSizeProperty = builder.Create(nameof(IconSize), new Size(default(double)));
            // Any committed change of IsSelected raises SelectionChanged and runs
            // SelectionChangedCommand; the Handled result is dropped here. The property binds
            // TwoWay by default, so a bound source is written back when the chip changes
            // selection.
            IsSelectedProperty = builder.Create(nameof(IsSelected), false, (d, oldValue, newValue) => { d.RaiseSelectionChanged(); }, null, null, BindingMode.TwoWay);
            RoundedIconProperty = builder.Create<bool>(nameof(RoundedIcon), true);
            IsIconVisibleProperty = builder.Create<bool>(nameof(IsIconVisible), false);
            IsRemoveIconVisibleProperty = builder.Create<bool>(nameof(IsRemoveIconVisible), false);
            IsCheckIconVisibleProperty = builder.Create<bool>(nameof(IsCheckIconVisible), false);
            VerticalContentAlignmentProperty = builder.Create(nameof(VerticalContentAlignment), TextAlignment.Center);
            HorizontalContentAlignmentProperty = builder.Create(nameof(HorizontalContentAlignment), TextAlignment.Center);
            // Swapping TapCommand moves the CanExecuteChanged subscription from the old command to
            // the new one and recomputes IsEnabled.
            TapCommandProperty = builder.Create<ICommand>(nameof(TapCommand), null, (x, ov, nv) => x.OnTapCommandChanged(ov, nv));
            // A new parameter can change CanExecute's answer, so IsEnabled is recomputed right
            // away; a null sender is passed because the handler ignores it.
            TapCommandParameterProperty = builder.Create<object>(nameof(TapCommandParameter), null, (x, ov, nv) => x.OnTapCommandCanExecuteChanged(null, EventArgs.Empty));
            // Unlike TapCommand, the double-tap, long-press, remove-icon and selection commands
            // have no change callback, so they never affect IsEnabled.
            DoubleTapCommandProperty = builder.Create<ICommand>(nameof(DoubleTapCommand));
            DoubleTapCommandParameterProperty = builder.Create<object>(nameof(DoubleTapCommandParameter));
            LongPressCommandProperty = builder.Create<ICommand>(nameof(LongPressCommand));
            LongPressCommandParameterProperty = builder.Create<object>(nameof(LongPressCommandParameter));
            RemoveIconClickedCommandProperty = builder.Create<ICommand>(nameof(RemoveIconClickedCommand));
            RemoveIconClickedCommandParameterProperty = builder.Create<object>(nameof(RemoveIconClickedCommandParameter));
            SelectionChangedCommandProperty = builder.Create<ICommand>(nameof(SelectionChangedCommand));
            SelectionChangedCommandParameterProperty = builder.Create<object>(nameof(SelectionChangedCommandParameter));
            // Runs the editors' handler registration as part of this type's initialization, after
            // all properties exist.
            EditorsHandlersRegistrar.Init();
        }
        /// <summary>
        /// Empty on purpose: calling any static member forces the static constructor to run, so
        /// this is a cheap way to trigger property registration and handler setup.
        /// </summary>
        internal static void Init() { }

        /// <summary>
        /// Each getter calls EnsureCtor first, so the connector is created on first access whatever
        /// the call order. Example: an Icon callback arriving before the constructor body still
        /// finds a live connector.
        /// </summary>
        DXImageSourceConnector IconImageSourceConnector { get { EnsureCtor(); return iconImageSourceConnector; } }
        DXImageSourceConnector RemoveIconImageSourceConnector { get { EnsureCtor(); return removeIconImageSourceConnector; } }
        DXImageSourceConnector CheckIconImageSourceConnector { get { EnsureCtor(); return checkIconImageSourceConnector; } }
        /// <summary>
        /// Each wrapper reads or writes its bindable property; the casts rely on the stored value
        /// having the type given at registration.
        /// </summary>
        public double BorderThickness { get { return (double)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public CornerRadius CornerRadius { get { return (CornerRadius)GetValue(CornerRadiusProperty); } set { SetValue(CornerRadiusProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        public Color IconColor { get { return (Color)GetValue(IconColorProperty); } set { SetValue(IconColorProperty, value); } }
        public Color CheckIconColor { get { return (Color)GetValue(CheckIconColorProperty); } set { SetValue(CheckIconColorProperty, value); } }
        public Color RemoveIconColor { get { return (Color)GetValue(RemoveIconColorProperty); } set { SetValue(RemoveIconColorProperty, value); } }
        public Color DisabledBackgroundColor { get { return (Color)GetValue(DisabledBackgroundColorProperty); } set { SetValue(DisabledBackgroundColorProperty, value); } }
        public Color DisabledTextColor { get { return (Color)GetValue(DisabledTextColorProperty); } set { SetValue(DisabledTextColorProperty, value); } }
        public Color DisabledBorderColor { get { return (Color)GetValue(DisabledBorderColorProperty); } set { SetValue(DisabledBorderColorProperty, value); } }
        public Color DisabledIconColor { get { return (Color)GetValue(DisabledIconColorProperty); } set { SetValue(DisabledIconColorProperty, value); } }
        public Color DisabledCheckIconColor { get { return (Color)GetValue(DisabledCheckIconColorProperty); } set { SetValue(DisabledCheckIconColorProperty, value); } }
        public Color DisabledRemoveIconColor { get { return (Color)GetValue(DisabledRemoveIconColorProperty); } set { SetValue(DisabledRemoveIconColorProperty, value); } }
        public Color PressedBackgroundColor { get { return (Color)GetValue(PressedBackgroundColorProperty); } set { SetValue(PressedBackgroundColorProperty, value); } }
        public Color PressedTextColor { get { return (Color)GetValue(PressedTextColorProperty); } set { SetValue(PressedTextColorProperty, value); } }
        public Color PressedBorderColor { get { return (Color)GetValue(PressedBorderColorProperty); } set { SetValue(PressedBorderColorProperty, value); } }
        public Color PressedIconColor { get { return (Color)GetValue(PressedIconColorProperty); } set { SetValue(PressedIconColorProperty, value); } }
        public Color PressedCheckIconColor { get { return (Color)GetValue(PressedCheckIconColorProperty); } set { SetValue(PressedCheckIconColorProperty, value); } }
        public Color PressedRemoveIconColor { get { return (Color)GetValue(PressedRemoveIconColorProperty); } set { SetValue(PressedRemoveIconColorProperty, value); } }
        public Color SelectedBackgroundColor { get { return (Color)GetValue(SelectedBackgroundColorProperty); } set { SetValue(SelectedBackgroundColorProperty, value); } }
        public Color SelectedTextColor { get { return (Color)GetValue(SelectedTextColorProperty); } set { SetValue(SelectedTextColorProperty, value); } }
        public Color SelectedBorderColor { get { return (Color)GetValue(SelectedBorderColorProperty); } set { SetValue(SelectedBorderColorProperty, value); } }
        public Color SelectedIconColor { get { return (Color)GetValue(SelectedIconColorProperty); } set { SetValue(SelectedIconColorProperty, value); } }
        public Color SelectedRemoveIconColor { get { return (Color)GetValue(SelectedRemoveIconColorProperty); } set { SetValue(SelectedRemoveIconColorProperty, value); } }
        public Color SelectedDisabledBackgroundColor { get { return (Color)GetValue(SelectedDisabledBackgroundColorProperty); } set { SetValue(SelectedDisabledBackgroundColorProperty, value); } }
        public Color SelectedDisabledTextColor { get { return (Color)GetValue(SelectedDisabledTextColorProperty); } set { SetValue(SelectedDisabledTextColorProperty, value); } }
        public Color SelectedDisabledBorderColor { get { return (Color)GetValue(SelectedDisabledBorderColorProperty); } set { SetValue(SelectedDisabledBorderColorProperty, value); } }
        public Color SelectedDisabledIconColor { get { return (Color)GetValue(SelectedDisabledIconColorProperty); } set { SetValue(SelectedDisabledIconColorProperty, value); } }
        public Color SelectedDisabledRemoveIconColor { get { return (Color)GetValue(SelectedDisabledRemoveIconColorProperty); } set { SetValue(SelectedDisabledRemoveIconColorProperty, value); } }
        public string FontFamily { get { return (string)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        /// <summary>
        /// The MAUI font-size converter lets XAML supply FontSize as text that it turns into a
        /// double.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontAttributes FontAttributes { get { return (FontAttributes)GetValue(FontAttributesProperty); } set { SetValue(FontAttributesProperty, value); } }
        public bool FontAutoScalingEnabled { get { return (bool)GetValue(FontAutoScalingEnabledProperty); } set { SetValue(FontAutoScalingEnabledProperty, value); } }
        public bool UseRippleEffect { get { return (bool)GetValue(UseRippleEffectProperty); } set { SetValue(UseRippleEffectProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }
        public double IconIndent { get { return (double)GetValue(IconIndentProperty); } set { SetValue(IconIndentProperty, value); } }
        public ImageSource Icon { get { return (ImageSource)GetValue(IconProperty); } set { SetValue(IconProperty, value); } }
        public ImageSource RemoveIcon { get { return (ImageSource)GetValue(RemoveIconProperty); } set { SetValue(RemoveIconProperty, value); } }
        public ImageSource CheckIcon { get { return (ImageSource)GetValue(CheckIconProperty); } set { SetValue(CheckIconProperty, value); } }
        public Size IconSize { get { return  (Size)GetValue(IconSizeProperty); } set { SetValue(IconSizeProperty, value); } }
        /// <summary>
        /// Setting IsSelected to a different value runs the IsSelected callback, which raises
        /// selection events; setting the same value does not change the property.
        /// </summary>
        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }
        public bool IsIconVisible { get { return  (bool)GetValue(IsIconVisibleProperty); } set { SetValue(IsIconVisibleProperty, value); } }
        public bool IsRemoveIconVisible { get { return (bool)GetValue(IsRemoveIconVisibleProperty); } set { SetValue(IsRemoveIconVisibleProperty, value); } }
        public bool IsCheckIconVisible { get { return (bool)GetValue(IsCheckIconVisibleProperty); } set { SetValue(IsCheckIconVisibleProperty, value); } }
        public bool RoundedIcon { get { return (bool)GetValue(RoundedIconProperty); } set { SetValue(RoundedIconProperty, value); } }
        /// <summary>
        /// Both alignments default to TextAlignment.Center, as registered in the static
        /// constructor.
        /// </summary>
        internal TextAlignment VerticalContentAlignment { get { return (TextAlignment)GetValue(VerticalContentAlignmentProperty); } set { SetValue(VerticalContentAlignmentProperty, value); } }
        internal TextAlignment HorizontalContentAlignment { get { return (TextAlignment)GetValue(HorizontalContentAlignmentProperty); } set { SetValue(HorizontalContentAlignmentProperty, value); } }
        public ICommand TapCommand { get { return (ICommand)GetValue(TapCommandProperty); } set { SetValue(TapCommandProperty, value); } }
        public object TapCommandParameter { get { return GetValue(TapCommandParameterProperty); } set { SetValue(TapCommandParameterProperty, value); } }
        public ICommand DoubleTapCommand { get { return (ICommand)GetValue(DoubleTapCommandProperty); } set { SetValue(DoubleTapCommandProperty, value); } }
        public object DoubleTapCommandParameter { get { return GetValue(DoubleTapCommandParameterProperty); } set { SetValue(DoubleTapCommandParameterProperty, value); } }
        public ICommand LongPressCommand { get { return (ICommand)GetValue(LongPressCommandProperty); } set { SetValue(LongPressCommandProperty, value); } }
        public object LongPressCommandParameter { get { return GetValue(LongPressCommandParameterProperty); } set { SetValue(LongPressCommandParameterProperty, value); } }
        public ICommand RemoveIconClickedCommand { get { return (ICommand)GetValue(RemoveIconClickedCommandProperty); } set { SetValue(RemoveIconClickedCommandProperty, value); } }
        public object RemoveIconClickedCommandParameter { get { return GetValue(RemoveIconClickedCommandParameterProperty); } set { SetValue(RemoveIconClickedCommandParameterProperty, value); } }
        public ICommand SelectionChangedCommand { get { return (ICommand)GetValue(SelectionChangedCommandProperty); } set { SetValue(SelectionChangedCommandProperty, value); } }
        public object SelectionChangedCommandParameter { get { return GetValue(SelectionChangedCommandParameterProperty); } set { SetValue(SelectionChangedCommandParameterProperty, value); } }
        /// <summary>
        /// Guard flag for EnsureCtor; it makes connector setup happen once per instance.
        /// </summary>
        bool isCtorInitialized;
        /// <summary>
        /// EnsureCtor runs before ActualAppearance is built, so the appearance object is
        /// constructed over a chip whose connectors are already in place.
        /// </summary>
        public Chip() {
            EnsureCtor();
            ActualAppearance = new ChipActualAppearance(this);
        }
        /// <summary>
        /// Idempotent one-time setup. The flag is set before the hooks run, so a nested call, for
        /// example a connector getter used inside OnBeforeCtor, returns at once instead of
        /// recursing.
        /// </summary>
        protected void EnsureCtor() {
            if(isCtorInitialized) return;
            isCtorInitialized = true;
            OnBeforeCtor();
            OnAfterCtor();
        }
        /// <summary>
        /// Creates the three connectors and routes each connector's ActualSourceChanged to the
        /// icon-changed path. A derived override that skips the base call leaves the connectors
        /// null, and the icon callbacks and Get*Image methods would then throw.
        /// </summary>
        protected virtual void OnBeforeCtor() {
            this.iconImageSourceConnector = new DXImageSourceConnector(this);
            this.removeIconImageSourceConnector = new DXImageSourceConnector(this);
            this.checkIconImageSourceConnector = new DXImageSourceConnector(this);
            // When a connector's resolved source changes, IconPropertyChanged is raised with the
            // slot type and the public property name, so listeners can tell which icon to refresh.
            this.iconImageSourceConnector.ActualSourceChanged += (s, e) => OnIconPropertyChanged(s);
            this.removeIconImageSourceConnector.ActualSourceChanged += (s, e) => OnRemoveIconPropertyChanged(s);
            this.checkIconImageSourceConnector.ActualSourceChanged += (s, e) => OnCheckIconPropertyChanged(s);
        }
        /// <summary>
        /// Empty hook that runs after the connectors exist, inside the same one-time EnsureCtor
        /// pass.
        /// </summary>
        protected virtual void OnAfterCtor() { }
        /// <summary>
        /// Assigned once in the constructor and read-only after that.
        /// </summary>
        public ChipActualAppearance ActualAppearance { get; }
        /// <summary>
        /// Returns the source the connector currently resolves rather than the raw Icon value; it
        /// reads ActualSource.Source directly, so it depends on the connector exposing a non-null
        /// ActualSource.
        /// </summary>
        internal ImageSource GetIconImage() {
            return IconImageSourceConnector.ActualSource.Source;
        }
        internal ImageSource GetRemoveIconImage() {
            return RemoveIconImageSourceConnector.ActualSource.Source;
        }
        internal ImageSource GetCheckIconImage() {
            return CheckIconImageSourceConnector.ActualSource.Source;
        }
        /// <summary>
        /// Gives a child bindable object this chip's BindingContext as its inherited context
        /// through the reflection helper; a null argument is ignored.
        /// </summary>
        protected void SetInheritedContext(BindableObject bindableObject) {
            if(bindableObject != null)
                MauiReflection.BindableObject.SetInheritedBindingContext(bindableObject, BindingContext);
        }
        /// <summary>
        /// The sender is not used; only the slot type and property name are forwarded.
        /// </summary>
        void OnIconPropertyChanged(object sender) {
            RaiseIconSourcePropertyChanged(IconType.Icon, nameof(Icon));
        }
        void OnRemoveIconPropertyChanged(object sender) {
            RaiseIconSourcePropertyChanged(IconType.Remove, nameof(RemoveIcon));
        }
        void OnCheckIconPropertyChanged(object sender) {
            RaiseIconSourcePropertyChanged(IconType.Check, nameof(CheckIcon));
        }
        /// <summary>
        /// Detaching from the old command first keeps a replaced command from toggling this chip.
        /// When the new command is null, IsEnabled is restored to true through SetValueFromRenderer
        /// and the method ends. Otherwise it subscribes and evaluates at once. Example: a command
        /// whose CanExecute returns false disables the chip right when it is assigned.
        /// </summary>
        void OnTapCommandChanged(ICommand oldCommand, ICommand newCommand) {
            if (oldCommand != null)
                oldCommand.CanExecuteChanged -= OnTapCommandCanExecuteChanged;
            if (newCommand == null) {
                MauiReflection.Element.SetValueFromRenderer(this, VisualElement.IsEnabledProperty, true);
                return;
            }
            newCommand.CanExecuteChanged += OnTapCommandCanExecuteChanged;
            OnTapCommandCanExecuteChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Writes CanExecute(TapCommandParameter) into IsEnabled; with no TapCommand it leaves
        /// IsEnabled untouched, so a stale event after the command is cleared has no effect.
        /// </summary>
        void OnTapCommandCanExecuteChanged(object sender, EventArgs e) {
            if (TapCommand != null)
                SetValue(VisualElement.IsEnabledProperty, TapCommand.CanExecute(TapCommandParameter));
        }

        /// <summary>
        /// Names the three icon slots in IconPropertyChanged arguments.
        /// </summary>
        internal enum IconType { Icon, Remove, Check }
        internal event EventHandler<IconPropertyChangedEventArgs<IconType>> IconPropertyChanged;
        internal void RaiseIconSourcePropertyChanged(IconType iconType, string propertyName) {
            IconPropertyChanged?.Invoke(this, new IconPropertyChangedEventArgs<IconType>(iconType, propertyName));
        }
        /// <summary>
        /// The gesture events use HandledEventHandler so handlers can mark the gesture as handled;
        /// the caller receives that flag from the Raise methods.
        /// </summary>
        public event System.ComponentModel.HandledEventHandler Tap;
        public event System.ComponentModel.HandledEventHandler LongPress;
        public event System.ComponentModel.HandledEventHandler DoubleTap;
        public event EventHandler SelectionChanged;
        public event EventHandler RemoveIconClicked;
        /// <summary>
        /// Runs the command only when it is non-null and CanExecute with the given parameter
        /// returns true; otherwise it does nothing.
        /// </summary>
        protected void ExecuteCommand(ICommand command, object parameter) {
            if (command != null && command.CanExecute(parameter)) command.Execute(parameter);
        }
        /// <summary>
        /// Handlers run first, then TapCommand runs whatever Handled says. The method returns the
        /// flag the handlers left. Example: a handler sets Handled to true, the command still
        /// executes, and true is returned.
        /// </summary>
        internal bool RaiseTap() {
            var args = new System.ComponentModel.HandledEventArgs();
            Tap?.Invoke(this, args);
            ExecuteCommand(TapCommand, TapCommandParameter);
            return args.Handled;
        }
        /// <summary>
        /// Same order as RaiseTap: LongPress handlers first, then LongPressCommand with its
        /// parameter, then the handlers' Handled flag is returned.
        /// </summary>
        internal bool RaiseLongPress() {
            var args = new System.ComponentModel.HandledEventArgs();
            LongPress?.Invoke(this, args);
            ExecuteCommand(LongPressCommand, LongPressCommandParameter);
            return args.Handled;
        }
        /// <summary>
        /// Same order as RaiseTap, using DoubleTap handlers and DoubleTapCommand with its
        /// parameter.
        /// </summary>
        internal bool RaiseDoubleTap() {
            var args = new System.ComponentModel.HandledEventArgs();
            DoubleTap?.Invoke(this, args);
            ExecuteCommand(DoubleTapCommand, DoubleTapCommandParameter);
            return args.Handled;
        }
        /// <summary>
        /// SelectionChanged is declared as a plain EventHandler but receives HandledEventArgs, so a
        /// handler can set Handled only by casting the arguments. The IsSelected callback ignores
        /// the return value.
        /// </summary>
        internal bool RaiseSelectionChanged() {
            var args = new System.ComponentModel.HandledEventArgs();
            SelectionChanged?.Invoke(this, args);
            ExecuteCommand(SelectionChangedCommand, SelectionChangedCommandParameter);
            return args.Handled;
        }
        /// <summary>
        /// RemoveIconClicked handlers run first and then RemoveIconClickedCommand; the method only
        /// raises notifications and does not change the chip's own state.
        /// </summary>
        internal bool RaiseRemoveIconClicked() {
            var args = new System.ComponentModel.HandledEventArgs();
            RemoveIconClicked?.Invoke(this, args);
            ExecuteCommand(RemoveIconClickedCommand, RemoveIconClickedCommandParameter);
            return args.Handled;
        }
        /// <summary>
        /// Backing delegate for the explicitly implemented InvalidateView, so subscribers reach it
        /// only through the IDXViewController interface.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> invalidateView;
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView { add { invalidateView += value; } remove { invalidateView -= value; } }
        /// <summary>
        /// Appearance-change notifications are forwarded to InvalidateView subscribers, passing
        /// along whether a theme change caused them; nothing happens when no one is subscribed.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
    }
}
