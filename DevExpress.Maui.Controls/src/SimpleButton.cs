/*
 * Defines a button control whose look and behavior are driven by bindable properties. The static
 * constructor registers SimpleButtonHandler for the type, and `Init` exists to force that
 * registration. The handler reports input through `IButtonController`. Press and release toggle
 * the read-only `IsPressed` property, which drives the Pressed visual state. A click runs the
 * bound `Command` and raises `Clicked`. The command's `CanExecute` result is mirrored into
 * `IsEnabled`, and appearance changes are forwarded to the handler through the `InvalidateView`
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// Because of `ContentProperty`, a child element written directly inside the button in XAML is
    /// assigned to `Content`.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ContentProperty(nameof(Content))]
    [Obsolete("Use DevExpress.Maui.Core.DXButton instead. This member is obsolete since v24.1 and may stop working in upcoming releases.")]
    public class SimpleButton : View, IButtonController, IDXViewController, IAppearanceOwner, IVisualTreeElement {
        /// <summary>
        /// Shared registrar that creates every bindable property below with `SimpleButton` as the
        /// owner type, so each callback receives a typed `x` instead of a plain `BindableObject`.
        /// </summary>
        static readonly BPRegistrar<SimpleButton> builder = new BPRegistrar<SimpleButton>();
        /// <summary>
        /// Read-only registration: only code holding this key can set the value, which is how the
        /// private `IsPressed` setter works. Every change of the value re-runs `ChangeVisualState`.
        /// </summary>
        static readonly BindablePropertyKey IsPressedPropertyKey = builder.CreateReadOnly<bool>(nameof(IsPressed), defaultValue: false, (x, ov, nv) => x.OnIsPressedChanged());
        /// <summary>
        /// Public handle for reading and binding `IsPressed`. Setting a value through this handle
        /// is rejected by MAUI because the property is read-only.
        /// </summary>
        public static readonly BindableProperty IsPressedProperty = IsPressedPropertyKey.BindableProperty;

        /// <summary>
        /// Has no change callback, so a new value is only stored and announced through the standard
        /// property-changed notification. Most appearance properties below follow the same pattern.
        /// </summary>
        public static readonly BindableProperty TextProperty = builder.Create<string>(nameof(Text)
        , null
        , null
        , null
        , null
        , BindingMode.OneWay);
        /// <summary>
        /// The callback moves the `PropertyChanged` subscription from the old image source to the
        /// new one, so changes inside the current icon are re-raised as `IconPropertyChanged`.
        /// </summary>
        public static readonly BindableProperty IconProperty = builder.Create<ImageSource>(nameof(Icon)
        , null
        , (x, ov, nv) => x.OnIconChanged(ov, nv)
        , null
        , null
        , BindingMode.OneWay);
        /// <summary>
        /// The callback passes both the old and new views to the hot-reload helper, which tracks
        /// the visual children reported by `GetVisualChildren`.
        /// </summary>
        public static readonly BindableProperty ContentProperty = builder.Create<View>(nameof(Content)
        , null
        , (x, ov, nv) => x.OnContentChanged(ov, nv)
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty CornerModeProperty = builder.Create<CornerMode>(nameof(CornerMode)
        , CornerMode.Standard
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty PressedBackgroundColorProperty = builder.Create<Color>(nameof(PressedBackgroundColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty DisabledBackgroundColorProperty = builder.Create<Color>(nameof(DisabledBackgroundColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty TextColorProperty = builder.Create<Color>(nameof(TextColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty PressedTextColorProperty = builder.Create<Color>(nameof(PressedTextColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty DisabledTextColorProperty = builder.Create<Color>(nameof(DisabledTextColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        /// <summary>
        /// Unlike the other color properties, which default to `DXColor.Default`, the icon color
        /// default is a `Color` built from `float.NaN`.
        /// </summary>
        public static readonly BindableProperty IconColorProperty = builder.Create<Color>(nameof(IconColor)
        , new Color(float.NaN)
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty PressedIconColorProperty = builder.Create<Color>(nameof(PressedIconColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty DisabledIconColorProperty = builder.Create<Color>(nameof(DisabledIconColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty BorderColorProperty = builder.Create<Color>(nameof(BorderColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty PressedBorderColorProperty = builder.Create<Color>(nameof(PressedBorderColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty DisabledBorderColorProperty = builder.Create<Color>(nameof(DisabledBorderColor)
        , DXColor.Default
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty CornerRadiusProperty = builder.Create<CornerRadius>(nameof(CornerRadius)
        , default(CornerRadius)
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty BorderThicknessProperty = builder.Create<double>(nameof(BorderThickness)
        , 0d
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty PaddingProperty = builder.Create<Thickness>(nameof(Padding)
        , new Thickness(0)
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty IconVisibleProperty = builder.Create<bool>(nameof(IconVisible)
        , true
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty IconIndentProperty = builder.Create<double>(nameof(IconIndent)
        , 0d
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty IconHorizontalPositionProperty = builder.Create<IconHorizontalPosition>(nameof(IconHorizontalPosition)
        , IconHorizontalPosition.Left
        , null
        , null
        , null
        , BindingMode.OneWay);
        /// <summary>
        /// The callback detaches from the old command's `CanExecuteChanged`, attaches to the new
        /// one, and immediately syncs `IsEnabled` with the new command.
        /// </summary>
        public static readonly BindableProperty CommandProperty = builder.Create<ICommand>(nameof(Command)
        , null
        , (x, ov, nv) => x.OnCommandChanged(ov, nv)
        , null
        , null
        , BindingMode.OneWay);
        /// <summary>
        /// A new parameter re-runs the `CanExecute` check. This keeps `IsEnabled` in step with the
        /// pair of `Command` and `CommandParameter`, not just the command alone.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty = builder.Create<object>(nameof(CommandParameter)
        , null
        , (x, ov, nv) => x.OnCommandCanExecuteChanged(x, EventArgs.Empty)
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty FontAttributesProperty = builder.Create<FontAttributes>(nameof(FontAttributes)
        , FontAttributes.None
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty FontFamilyProperty = builder.Create<string>(nameof(FontFamily)
        , null
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty FontSizeProperty = builder.Create<double>(nameof(FontSize)
        , double.MinValue
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty VerticalContentAlignmentProperty = builder.Create<TextAlignment>(nameof(VerticalContentAlignment)
        , TextAlignment.Center
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty HorizontalContentAlignmentProperty = builder.Create<TextAlignment>(nameof(HorizontalContentAlignment)
        , TextAlignment.Center
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty ShowShadowProperty = builder.Create<bool>(nameof(ShowShadow)
        , false
        , null
        , null
        , null
        , BindingMode.OneWay);
        public static readonly BindableProperty UseRippleEffectProperty = builder.Create<bool>(nameof(UseRippleEffect)
        , true
        , null
        , null
        , null
        , BindingMode.OneWay);

        /// <summary>
        /// Created once per instance in the constructor. It is shared by `OnContentChanged`, which
        /// feeds it child changes, and by `GetVisualChildren`, which reads them back.
        /// </summary>
        readonly HotReloadHelper hotReloadHelper;

        /// <summary>
        /// Empty on purpose. Any call to a static member runs the static constructor first, so
        /// calling `Init` guarantees the handler has been registered before a button is created.
        /// </summary>
        internal static void Init() { }
        /// <summary>
        /// Maps `SimpleButton` to its platform handler. The name `TryAdd` suggests a repeated
        /// registration is not added twice.
        /// </summary>
        static SimpleButton() {
            DevExpressHandlers.TryAddHandler<SimpleButton, DevExpress.Maui.Controls.Internal.SimpleButtonHandler>();
        }
        /// <summary>
        /// `ActualAppearance` receives `this` before the hot-reload helper is built, so both are
        /// ready before any property callback can reach them.
        /// </summary>
        public SimpleButton() {
            ActualAppearance = new SimpleButtonActualAppearance(this);
            hotReloadHelper = new HotReloadHelper(this);
        }

        /// <summary>
        /// Assigned only in the constructor and never replaced, so subscribers can keep a reference
        /// to it for the button's whole lifetime.
        /// </summary>
        public SimpleButtonActualAppearance ActualAppearance { get; }
        public string Text {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
        public View? Content {
            get => (View?)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
        public CornerMode CornerMode {
            get => (CornerMode)GetValue(CornerModeProperty);
            set => SetValue(CornerModeProperty, value);
        }
        public Color PressedBackgroundColor {
            get => (Color)GetValue(PressedBackgroundColorProperty);
            set => SetValue(PressedBackgroundColorProperty, value);
        }
        public Color DisabledBackgroundColor {
            get => (Color)GetValue(DisabledBackgroundColorProperty);
            set => SetValue(DisabledBackgroundColorProperty, value);
        }
        public Color TextColor {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
        public Color PressedTextColor {
            get => (Color)GetValue(PressedTextColorProperty);
            set => SetValue(PressedTextColorProperty, value);
        }
        public Color DisabledTextColor {
            get => (Color)GetValue(DisabledTextColorProperty);
            set => SetValue(DisabledTextColorProperty, value);
        }
        public Color BorderColor {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }
        public Color PressedBorderColor {
            get => (Color)GetValue(PressedBorderColorProperty);
            set => SetValue(PressedBorderColorProperty, value);
        }
        public Color DisabledBorderColor {
            get => (Color)GetValue(DisabledBorderColorProperty);
            set => SetValue(DisabledBorderColorProperty, value);
        }
        public CornerRadius CornerRadius {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
        public double BorderThickness {
            get => (double)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }
        public Thickness Padding {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }
        public ImageSource Icon {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
        public Color IconColor {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }
        public Color PressedIconColor {
            get => (Color)GetValue(PressedIconColorProperty);
            set => SetValue(PressedIconColorProperty, value);
        }
        public Color DisabledIconColor {
            get => (Color)GetValue(DisabledIconColorProperty);
            set => SetValue(DisabledIconColorProperty, value);
        }
        public double IconIndent {
            get => (double)GetValue(IconIndentProperty);
            set => SetValue(IconIndentProperty, value);
        }
        public IconHorizontalPosition IconHorizontalPosition {
            get => (IconHorizontalPosition)GetValue(IconHorizontalPositionProperty);
            set => SetValue(IconHorizontalPositionProperty, value);
        }
        public bool IconVisible {
            get => (bool)GetValue(IconVisibleProperty);
            set => SetValue(IconVisibleProperty, value);
        }
        public ICommand? Command {
            get => (ICommand?)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        public object CommandParameter {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public FontAttributes FontAttributes {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }
        public string FontFamily {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
        public bool ShowShadow {
            get => (bool)GetValue(ShowShadowProperty);
            set => SetValue(ShowShadowProperty, value);
        }
        public bool UseRippleEffect {
            get => (bool)GetValue(UseRippleEffectProperty);
            set => SetValue(UseRippleEffectProperty, value);
        }
        /// <summary>
        /// The setter is private and goes through the read-only key, so within this class only
        /// `SendPressed` and `SendReleased` change the value.
        /// </summary>
        public bool IsPressed {
            get => (bool)GetValue(IsPressedProperty);
            private set => SetValue(IsPressedPropertyKey, value);
        }

        public TextAlignment VerticalContentAlignment {
            get => (TextAlignment)GetValue(VerticalContentAlignmentProperty);
            set => SetValue(VerticalContentAlignmentProperty, value);
        }
        public TextAlignment HorizontalContentAlignment {
            get => (TextAlignment)GetValue(HorizontalContentAlignmentProperty);
            set => SetValue(HorizontalContentAlignmentProperty, value);
        }

        /// <summary>
        /// Re-raises `PropertyChanged` events from whichever `ImageSource` is currently assigned to
        /// `Icon`, keeping this button as the sender.
        /// </summary>
        internal event PropertyChangedEventHandler? IconPropertyChanged;

        /// <summary>
        /// Virtual, so a derived class that overrides it must call the base method, or the
        /// hot-reload helper stops tracking the content view.
        /// </summary>
        protected virtual void OnContentChanged(View oldView, View? newView) {
            hotReloadHelper.OnChildChanged(oldView, newView);
        }
        /// <summary>
        /// `Content` and `Icon` are plain property values rather than children that inherit context
        /// automatically. They are given the button's new binding context here, so bindings
        /// declared inside them resolve against the same data.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            SetInheritedContext(Content);
            SetInheritedContext(Icon);
        }
        /// <summary>
        /// The Pressed state is applied only while the button is both enabled and pressed. For
        /// example, with `IsEnabled=false` and `IsPressed=true`, the base logic chooses the state
        /// instead.
        /// </summary>
        protected override void ChangeVisualState() {
            if(IsEnabled && IsPressed)
                VisualStateManager.GoToState(this, "Pressed");
            else
                base.ChangeVisualState();
        }
        /// <summary>
        /// The old source must be unsubscribed; otherwise it would keep raising
        /// `IconPropertyChanged` on this button after being replaced. A null new source leaves the
        /// button with no subscription at all.
        /// </summary>
        protected void OnIconChanged(ImageSource? oldSource, ImageSource? newSource) {
            if(oldSource != null)
                oldSource.PropertyChanged -= OnIconPropertyChanged;
            if(newSource != null) {
                newSource.PropertyChanged += OnIconPropertyChanged;
                // A newly assigned source would otherwise keep its previous context until the next
                // `BindingContext` change on the button.
                SetInheritedContext(newSource);
            }
        }
        /// <summary>
        /// A null argument is ignored, so callers can pass `Content` or `Icon` without checking
        /// either for null first.
        /// </summary>
        protected void SetInheritedContext(BindableObject? bindableObject) {
            if(bindableObject != null)
                MauiReflection.BindableObject.SetInheritedBindingContext(bindableObject, BindingContext);
        }
        /// <summary>
        /// Internal entry point, so code outside this class can raise the icon notification with
        /// any property name, not only names forwarded from the image source.
        /// </summary>
        internal void RaiseIconSourcePropertyChanged(string propertyName) {
            IconPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        void OnIconPropertyChanged(object sender, PropertyChangedEventArgs e)
            => RaiseIconSourcePropertyChanged(e.PropertyName);
        void OnIsPressedChanged()
            => ChangeVisualState();

        /// <summary>
        /// Clearing the command re-enables the button through `SetValueFromRenderer`. Assigning a
        /// command evaluates `CanExecute` at once. For example, setting a command whose
        /// `CanExecute` returns false disables the button immediately, without waiting for its
        /// first `CanExecuteChanged` event.
        /// </summary>
        void OnCommandChanged(ICommand? ov, ICommand? nv) {
            if(ov != null)
                ov.CanExecuteChanged -= OnCommandCanExecuteChanged;

            if(nv == null) {
                MauiReflection.Element.SetValueFromRenderer(this, IsEnabledProperty, true);
            } else {
                nv.CanExecuteChanged += OnCommandCanExecuteChanged;
                OnCommandCanExecuteChanged(null, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Writes `CanExecute(CommandParameter)` straight into `IsEnabled`. This overwrites any
        /// value the user set on `IsEnabled` while a command is bound. The method does nothing when
        /// `Command` is null, which covers calls made from the `CommandParameter` callback before a
        /// command exists.
        /// </summary>
        void OnCommandCanExecuteChanged(object? sender, EventArgs e) {
            if(Command != null)
                SetValue(IsEnabledProperty, Command.CanExecute(CommandParameter));
        }

        #region IButtonController
        /// <summary>
        /// A disabled button ignores the click entirely. When enabled, the command runs only if
        /// `CanExecute` returns true, but `Clicked` is raised either way. For example, a command
        /// whose `CanExecute` turned false after the last sync is skipped, yet `Clicked` handlers
        /// still fire.
        /// </summary>
        void IButtonController.SendClicked() {
            if(!IsEnabled)
                return;
            if(Command?.CanExecute(CommandParameter) == true)
                Command?.Execute(CommandParameter);
            RaiseClicked();
        }
        /// <summary>
        /// `IsPressed` is set before the `Pressed` event is raised. Its callback has therefore
        /// already switched to the Pressed visual state when handlers run.
        /// </summary>
        void IButtonController.SendPressed() {
            if(!IsEnabled)
                return;
            IsPressed = true;
            RaisePressed();
        }
        /// <summary>
        /// `IsPressed` is cleared first, which re-runs `ChangeVisualState` before `Released`
        /// handlers see the event.
        /// </summary>
        void IButtonController.SendReleased() {
            if(!IsEnabled)
                return;
            IsPressed = false;
            RaiseReleased();
        }
        #endregion
        /// <summary>
        /// Raised in the order of `Pressed`, then `Released`, then `Clicked`, only when the handler
        /// calls the matching `IButtonController` method while the button is enabled.
        /// </summary>
        public event EventHandler Pressed;
        public event EventHandler Released;
        public event EventHandler Clicked;
        void RaiseClicked()
            => Clicked?.Invoke(this, EventArgs.Empty);
        void RaisePressed()
            => Pressed?.Invoke(this, EventArgs.Empty);
        void RaiseReleased()
            => Released?.Invoke(this, EventArgs.Empty);

        #region IDXViewController
        /// <summary>
        /// Backing delegate for the explicitly implemented `IDXViewController.InvalidateView`,
        /// which is reachable only through that interface.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs>? invalidateView;
        event EventHandler<DXViewInvalidateEventArgs>? IDXViewController.InvalidateView {
            add => invalidateView += value;
            remove => invalidateView -= value;
        }
        /// <summary>
        /// Called by the appearance object when its values change. The flag is passed on, so
        /// subscribers can tell a theme switch apart from an ordinary appearance change.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
        #endregion

        /// <summary>
        /// Reports the children tracked by the hot-reload helper, which are the content views it
        /// received through `OnContentChanged`.
        /// </summary>
        IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren()
            => hotReloadHelper.GetVisualChildren();
    }
}
