/*
 * Exposes a toolbar item that builds a DXButton as its view and keeps that view in step with its
 * own bindable properties. The static constructor registers each property with a change callback
 * that pushes the new value to the view through UpdateView, which does nothing while no view
 * exists. InitView copies every current value when the view is created, so values set both before
 * and after creation reach the button. Command and CommandParameter go to a command connector
 * instead of the view. The connector's callback sets IsEnabled, and a click on the view both runs
 * the command through the connector and raises Clicked.
 */
namespace DevExpress.Maui.Controls {
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using Microsoft.Maui.Graphics;
    public class ToolbarButton : ToolbarContentItemBase {
        public static readonly BindableProperty ButtonTypeProperty;
        public static readonly BindableProperty ThemeProperty;
        public static readonly BindableProperty ThemeSeedColorProperty;
        public static readonly BindableProperty CommandProperty;
        public static readonly BindableProperty CommandParameterProperty;
        public static readonly BindableProperty AnimationDurationProperty;
        public static readonly BindableProperty PressedScaleProperty;
        public static readonly BindableProperty PressedBackgroundColorProperty;
        public static readonly BindableProperty DisabledBackgroundColorProperty;
        public static readonly BindableProperty PressedBorderColorProperty;
        public static readonly BindableProperty DisabledBorderColorProperty;
        public static readonly BindableProperty PressedTextColorProperty;
        public static readonly BindableProperty DisabledTextColorProperty;
        public static readonly BindableProperty PressedIconColorProperty;
        public static readonly BindableProperty DisabledIconColorProperty;
        /// <summary>
        /// Assigned only in OnBeforeCtor, so reads go through CommandConnector, which calls
        /// EnsureCtor before returning it.
        /// </summary>
        DXCommandConnector commandConnector;
        static ToolbarButton() {
            var registrator = new BPRegistrar<ToolbarButton>();
            // Each callback receives the instance, the old value and the new value, and uses only
            // the new one. If ButtonType is set before the view exists, UpdateView returns at once
            // and InitView later copies the stored value instead.
            ButtonTypeProperty = registrator.Create(nameof(ButtonType), DXButtonType.ToolButton, (x, ov, nv) => x.UpdateView((view) => view.ButtonType = nv));
            ThemeProperty = registrator.Create(nameof(Theme), default(Theme), (x, ov, nv) => x.UpdateView((view) => view.Theme = nv));
            ThemeSeedColorProperty = registrator.Create(nameof(ThemeSeedColor), default(ThemeSeedColor?), (x, ov, nv) => x.UpdateView((view) => view.ThemeSeedColor = nv));
            // These two skip UpdateView and go straight to the connector, so they take effect with
            // or without a view; the view never receives this ICommand itself.
            CommandProperty = registrator.Create(nameof(Command), default(ICommand), (x, ov, nv) => x.CommandConnector.Command = nv);
            CommandParameterProperty = registrator.Create(nameof(CommandParameter), default(object), (x, ov, nv) => x.CommandConnector.CommandParameter = nv);
            // The defaults are read from DXButtonBase's own properties, so an unset value here
            // matches the button's default and copying it in InitView leaves the button unchanged.
            AnimationDurationProperty = registrator.Create(nameof(AnimationDuration), (TimeSpan)DXButtonBase.AnimationDurationProperty.DefaultValue, (x, ov, nv) => x.UpdateView((view) => view.AnimationDuration = nv));
            PressedScaleProperty = registrator.Create(nameof(PressedScale), (double)DXButtonBase.PressedScaleProperty.DefaultValue, (x, ov, nv) => x.UpdateView((view) => view.PressedScale = nv));
            // Color is a class, so these defaults are null and InitView copies null onto the view
            // for every colour left unset.
            PressedBackgroundColorProperty = registrator.Create(nameof(PressedBackgroundColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.PressedBackgroundColor = nv));
            DisabledBackgroundColorProperty = registrator.Create(nameof(DisabledBackgroundColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.DisabledBackgroundColor = nv));
            PressedBorderColorProperty = registrator.Create(nameof(PressedBorderColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.PressedBorderColor = nv));
            DisabledBorderColorProperty = registrator.Create(nameof(DisabledBorderColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.DisabledBorderColor = nv));
            PressedTextColorProperty = registrator.Create(nameof(PressedTextColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.PressedTextColor = nv));
            DisabledTextColorProperty = registrator.Create(nameof(DisabledTextColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.DisabledTextColor = nv));
            PressedIconColorProperty = registrator.Create(nameof(PressedIconColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.PressedIconColor = nv));
            DisabledIconColorProperty = registrator.Create(nameof(DisabledIconColor), default(Color), (x, ov, nv) => x.UpdateView((view) => view.DisabledIconColor = nv));
        }
        public ToolbarButton() { }
        public DXButtonType ButtonType { get { return (DXButtonType)GetValue(ButtonTypeProperty); } set { SetValue(ButtonTypeProperty, value); } }
        public Theme Theme { get { return (Theme)GetValue(ThemeProperty); } set { SetValue(ThemeProperty, value); } }
        public ThemeSeedColor? ThemeSeedColor { get { return (ThemeSeedColor?)GetValue(ThemeSeedColorProperty); } set { SetValue(ThemeSeedColorProperty, value); } }
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public TimeSpan AnimationDuration { get { return (TimeSpan)GetValue(AnimationDurationProperty); } set { SetValue(AnimationDurationProperty, value); } }
        public double PressedScale { get { return (double)GetValue(PressedScaleProperty); } set { SetValue(PressedScaleProperty, value); } }
        public Color PressedBackgroundColor { get { return (Color)GetValue(PressedBackgroundColorProperty); } set { SetValue(PressedBackgroundColorProperty, value); } }
        public Color DisabledBackgroundColor { get { return (Color)GetValue(DisabledBackgroundColorProperty); } set { SetValue(DisabledBackgroundColorProperty, value); } }
        public Color PressedBorderColor { get { return (Color)GetValue(PressedBorderColorProperty); } set { SetValue(PressedBorderColorProperty, value); } }
        public Color DisabledBorderColor { get { return (Color)GetValue(DisabledBorderColorProperty); } set { SetValue(DisabledBorderColorProperty, value); } }
        public Color PressedTextColor { get { return (Color)GetValue(PressedTextColorProperty); } set { SetValue(PressedTextColorProperty, value); } }
        public Color DisabledTextColor { get { return (Color)GetValue(DisabledTextColorProperty); } set { SetValue(DisabledTextColorProperty, value); } }
        public Color PressedIconColor { get { return (Color)GetValue(PressedIconColorProperty); } set { SetValue(PressedIconColorProperty, value); } }
        public Color DisabledIconColor { get { return (Color)GetValue(DisabledIconColorProperty); } set { SetValue(DisabledIconColorProperty, value); } }

        /// <summary>
        /// The attribute marks DXButton as the style's target type; the getter and setter only
        /// forward to the base property.
        /// </summary>
        [DXStyleTargetType(typeof(DXButton))]
        public new Style ViewStyle { get { return base.ViewStyle; } set { base.ViewStyle = value; } }
        public event EventHandler Clicked;

        /// <summary>
        /// Calling EnsureCtor first gives the field a chance to be assigned before it is returned,
        /// since property callbacks and ExecuteCommand read the connector through here.
        /// </summary>
        protected internal DXCommandConnector CommandConnector {
            get {
                EnsureCtor();
                return commandConnector;
            }
        }
        protected internal new DXButton View { get { return (DXButton)base.View; } }
        /// <summary>
        /// Runs the base step first, then builds the connector. Its callback copies CanExecute into
        /// IsEnabled, so the item's enabled state follows the command whenever the connector
        /// invokes that callback.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            commandConnector = new DXCommandConnector(() => {
                IsEnabled = CommandConnector.CanExecute;
            });
        }
        protected override DXButton CreateView() {
            return new DXButton();
        }
        /// <summary>
        /// Called once the view exists. It copies every mirrored property because the change
        /// callbacks skipped the view while it was null.
        /// </summary>
        protected override void InitView() {
            base.InitView();
            View.ButtonType = ButtonType;
            View.Theme = Theme;
            View.ThemeSeedColor = ThemeSeedColor;
            View.AnimationDuration = AnimationDuration;
            View.PressedScale = PressedScale;
            View.PressedBackgroundColor = PressedBackgroundColor;
            View.DisabledBackgroundColor = DisabledBackgroundColor;
            View.PressedBorderColor = PressedBorderColor;
            View.DisabledBorderColor = DisabledBorderColor;
            View.PressedTextColor = PressedTextColor;
            View.DisabledTextColor = DisabledTextColor;
            View.PressedIconColor = PressedIconColor;
            View.DisabledIconColor = DisabledIconColor;
            // The view gets a wrapper command that ignores its own parameter and calls
            // ExecuteCommand. The wrapper has no can-execute check, so enabled state reaches the
            // button only through IsEnabled from the connector callback.
            View.Command = new Microsoft.Maui.Controls.Command<object>(x => ExecuteCommand());
            // Forwards the view's click so subscribers see this toolbar item as the sender, not
            // the inner DXButton.
            View.Clicked += (s, e) => RaiseClicked();
        }
        /// <summary>
        /// Does nothing when no handler is attached, and passes EventArgs.Empty because the click
        /// carries no data.
        /// </summary>
        protected internal virtual void RaiseClicked() {
            if (Clicked != null)
                Clicked(this, EventArgs.Empty);
        }
        /// <summary>
        /// Virtual so a subclass can change what a click runs; it is reached only through the
        /// wrapper command set on the view in InitView, and passes null and true to the connector.
        /// </summary>
        protected virtual void ExecuteCommand() {
            CommandConnector.Execute(null, true);
        }
        /// <summary>
        /// The guard lets property callbacks fire safely before CreateView has run; InitView later
        /// applies the values these early calls skipped.
        /// </summary>
        void UpdateView(Action<DXButton> action) {
            if (View == null) return;
            action(View);
        }
    }
}
