/*
 * Provides an abstract base for tappable buttons that act either as plain buttons or as toggle
 * buttons, with colors for each state and a scale for the pressed state. Taps from the gesture
 * layer reach OnTap. For toggle buttons, OnTap first asks the cancelable CheckedChanging check,
 * then flips IsChecked, raises Clicked and executes the bound command. Changes to pressed, checked
 * and enabled state go to UpdateState, which picks one of six visual states and passes it to a
 * visual state connector; that connector calls ChangeVisualState, which animates background,
 * border, text and icon colors and content scale toward the new state. Toggle buttons with the
 * same group name and scope uncheck each other through messages sent over a shared messenger. The
 * connectors are created in OnBeforeCtor and read through accessors that call EnsureCtor first.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// Subclasses implement ActualUseRippleEffect and GlobalGroupScope and turn on toggle behavior
    /// through IsToggleButton. The checked-related properties are protected, so each subclass
    /// chooses whether to expose them.
    /// </summary>
    public abstract class DXButtonBase : DXContentPresenter {
        /// <summary>
        /// Registered in the static constructor. Setting Theme or ThemeSeedColor forwards the value
        /// to the theme connector, and setting Command or CommandParameter forwards it to the
        /// command connector.
        /// </summary>
        public static readonly BindableProperty ThemeProperty;
        public static readonly BindableProperty ThemeSeedColorProperty;
        public static readonly BindableProperty CommandProperty;
        public static readonly BindableProperty CommandParameterProperty;
        public static readonly BindableProperty UseRippleEffectProperty;
        public static readonly BindableProperty RippleEffectPositionProperty;

        /// <summary>
        /// IsChecked binds two-way by default, so a bound view model sees toggles that come from
        /// taps.
        /// </summary>
        protected static readonly BindableProperty IsCheckedProperty;
        protected static readonly BindableProperty GroupNameProperty;
        protected static readonly BindableProperty AllowUncheckInGroupProperty;
        /// <summary>
        /// Attached flag that marks an element as the boundary inside which toggle buttons of the
        /// same group exclude each other. Its per-object default comes from
        /// GetIsGroupScopeDefaultValue.
        /// </summary>
        protected internal static readonly BindableProperty IsGroupScopeProperty;

        protected internal static bool GetIsGroupScope(BindableObject x) => (bool)x.GetValue(IsGroupScopeProperty);
        protected internal static void SetIsGroupScope(BindableObject x, bool value) => x.SetValue(IsGroupScopeProperty, value);
        /// <summary>
        /// Pages and ContentViews are group scopes unless set otherwise, so equal group names on
        /// two different pages do not interact. Every other object defaults to false.
        /// </summary>
        static bool GetIsGroupScopeDefaultValue(BindableObject x) => x is Page || x is ContentView;

        /// <summary>
        /// Only this class holds the key, so IsPressed is read-only from outside; OnTapPressed and
        /// OnTapReleased set it.
        /// </summary>
        static readonly BindablePropertyKey IsPressedPropertyKey;
        public static readonly BindableProperty IsPressedProperty;
        /// <summary>
        /// Three base states (normal, disabled, pressed), each with a checked variant. UpdateState
        /// picks a checked variant only when IsToggleButton and IsChecked are both true.
        /// </summary>
        enum ButtonState { Normal, Disabled, Pressed, Checked, CheckedPressed, CheckedDisabled }

        protected bool IsToggleButton {
            get => isToggleButton;
            // The setter passes UpdateCoreProperties as the callback, so the visual state is
            // recomputed and checked colors start or stop applying.
            set => SetPropertyHelper.Set(ref isToggleButton, value, UpdateCoreProperties);
        }
        /// <summary>
        /// Hides the base property with the button-specific Appearance built in
        /// CreateActualAppearance; the cast depends on that override returning this type.
        /// </summary>
        protected new Appearance ActualAppearance => (Appearance)base.ActualAppearance;

        /// <summary>
        /// Keeps its own copy of the owner's checked flag and makes grouped buttons exclude each
        /// other. When it becomes checked it broadcasts a message, and each other connector that
        /// matches on global scope, group name and visual scope unchecks itself. The owner's
        /// callback then copies the connector's IsChecked back onto the button.
        /// </summary>
        internal class ToggleButtonGroupConnector {
            bool isChecked;
            readonly Element owner;
            /// <summary>
            /// Taken from the subclass's GlobalGroupScope and stored once in a readonly field.
            /// Buttons whose values differ ignore each other's messages, even when their group
            /// names are equal.
            /// </summary>
            readonly string globalGroupScope;
            readonly Action onIsCheckedChanged;
            /// <summary>
            /// Prevents a second messenger registration, since Initialize runs on every OnLoaded.
            /// </summary>
            bool isSubscribedToggleMessages;

            public bool IsChecked {
                get => isChecked;
                // Calls OnIsCheckedChanged through SetPropertyHelper. The owner's
                // OnIsCheckedChanged writes here after the bindable property has already changed.
                set => SetPropertyHelper.Set(ref isChecked, value, OnIsCheckedChanged);
            }
            public string GroupName { get; set; }
            public bool AllowUncheckInGroup { get; set; }

            /// <summary>
            /// Unchecking is allowed for buttons with no group, or for grouped buttons when
            /// AllowUncheckInGroup is true. Otherwise RaiseCheckedChanging refuses to uncheck a
            /// grouped checked button on tap, as a radio button behaves.
            /// </summary>
            public bool CanUncheck { get => string.IsNullOrEmpty(GroupName) || AllowUncheckInGroup ? true : false; }

            public ToggleButtonGroupConnector(Element owner, string globalGroupScope, Action onIsCheckedChanged) {
                this.owner = owner;
                this.globalGroupScope = globalGroupScope;
                this.onIsCheckedChanged = onIsCheckedChanged;
            }

            /// <summary>
            /// Subscription waits until the owner is loaded; the flag in SubscribeToggleMessages
            /// makes repeated loads harmless.
            /// </summary>
            public void Initialize() => SubscribeToggleMessages();

            /// <summary>
            /// The message goes out first so that group peers uncheck, and then the owner callback
            /// syncs the button's IsChecked.
            /// </summary>
            void OnIsCheckedChanged() {
                SendToggleMessage();
                onIsCheckedChanged();
            }

            void SubscribeToggleMessages() {
                if(isSubscribedToggleMessages)
                    return;
                // Registers with the shared default messenger, so every subscribed connector
                // receives each toggle message and filters it in OnToggleMessage.
                Messenger.Default.Register<ToogleMessage>(this, OnToggleMessage);
                isSubscribedToggleMessages = true;
            }

            void SendToggleMessage() {
                // Buttons with no group send nothing. Only becoming checked is broadcast, because
                // only a newly checked button needs to clear its peers.
                if(string.IsNullOrEmpty(GroupName))
                    return;
                if(IsChecked) {
                    // The sender's scope is resolved when the message is sent, and each receiver
                    // compares it by reference with its own scope.
                    Element scope = GetVisualScope();
                    Messenger.Default.Send(new ToogleMessage(this, scope));
                }
            }

            void OnToggleMessage(ToogleMessage message) {
                // Skips the message when this button has no group, when the message is its own, or
                // when the global scope or group name differs. Example: buttons A and B both have
                // the group "Size" on one page. Checking A sends a message; B passes this filter,
                // finds the same page as its scope and unchecks.
                if(string.IsNullOrEmpty(GroupName) || object.ReferenceEquals(message.Sender, this) || message.Sender.globalGroupScope != globalGroupScope || message.Sender.GroupName != GroupName)
                    return;
                Element scope = GetVisualScope();
                // Compared by reference. If neither button has a scope ancestor, both scopes are
                // null, ReferenceEquals(null, null) is true, and the two buttons still share the
                // group.
                if(!object.ReferenceEquals(message.Scope, scope))
                    return;
                // Reads the sender's flag at delivery time, so a sender that was unchecked again
                // before delivery does not clear this button.
                if(message.Sender.IsChecked)
                    IsChecked = false;
            }

            /// <summary>
            /// Returns the first Element in the sequence LayoutHelper.GetParents yields for the
            /// owner whose IsGroupScope is true, or null when there is none.
            /// </summary>
            Element GetVisualScope() => LayoutHelper.GetParents(owner, null, true).OfType<Element>().FirstOrDefault(x => GetIsGroupScope(x));

            /// <summary>
            /// Payload for one toggle broadcast: the connector that became checked and the scope it
            /// resolved at that moment.
            /// </summary>
            class ToogleMessage {
                public ToggleButtonGroupConnector Sender { get; }
                public Element Scope { get; }

                public ToogleMessage(ToggleButtonGroupConnector sender, Element scope) {
                    Sender = sender;
                    Scope = scope;
                }
            }
        }

        /// <summary>
        /// Receives ChangeVisualState and StopVisualStateChanging as callbacks in OnBeforeCtor;
        /// UpdateState gives it the target states.
        /// </summary>
        DXVisualStateConnector<ButtonState> visualStateConnector;
        DXCommandConnector commandConnector;
        DXThemeConnector themeConnector;
        ToggleButtonGroupConnector toggleGroupConnector;
        /// <summary>
        /// Each event-args object is created once on first use and reused for every raise. Its
        /// values are set before a raise and cleared after it, so handlers should not keep the
        /// object.
        /// </summary>
        ValueChangedEventArgs<bool> checkedChangedEventArgs;
        ValueChangingEventArgs<bool> checkedChangingEventArgs;
        bool isToggleButton;
        /// <summary>
        /// Raised from OnTap for both plain and toggle buttons, including toggle taps whose change
        /// was refused.
        /// </summary>
        protected internal virtual void RaiseClicked() => Clicked?.Invoke(this, EventArgs.Empty);
        public event EventHandler Clicked;
        /// <summary>
        /// Returns whether the toggle may go ahead. A grouped button that cannot uncheck refuses
        /// before any handler runs. Example: grouped, checked, AllowUncheckInGroup false, ov true,
        /// nv false returns false. Otherwise handlers may set Cancel, and the finally block clears
        /// the shared args even if a handler throws.
        /// </summary>
        protected internal virtual bool RaiseCheckedChanging(bool ov, bool nv) {
            if(!nv && !ToggleGroupConnector.CanUncheck)
                return false;
            if(CheckedChanging != null) {
                try {
                    CheckedChangingEventArgs.Set(ov, nv);
                    CheckedChanging(this, CheckedChangingEventArgs);
                    return !CheckedChangingEventArgs.Cancel;
                }
                finally {
                    CheckedChangingEventArgs.Clear();
                }
            }
            return true;
        }
        protected internal event EventHandler<ValueChangingEventArgs<bool>> CheckedChanging;
        /// <summary>
        /// Raised from OnIsCheckedChanged after the bindable value has already changed, so it
        /// cannot veto anything.
        /// </summary>
        protected internal virtual void RaiseCheckedChanged(bool ov, bool nv) {
            if(CheckedChanged != null) {
                CheckedChangedEventArgs.Set(ov, nv);
                CheckedChanged(this, CheckedChangedEventArgs);
                CheckedChangedEventArgs.Clear();
            }
        }
        protected internal event EventHandler<ValueChangedEventArgs<bool>> CheckedChanged;
        ValueChangedEventArgs<bool> CheckedChangedEventArgs => checkedChangedEventArgs ?? (checkedChangedEventArgs = new ValueChangedEventArgs<bool>());
        ValueChangingEventArgs<bool> CheckedChangingEventArgs => checkedChangingEventArgs ?? (checkedChangingEventArgs = new ValueChangingEventArgs<bool>());

        /// <summary>
        /// Each accessor calls EnsureCtor before returning the field set in OnBeforeCtor. The
        /// property callbacks in the static constructor go through these accessors, not the fields.
        /// </summary>
        protected internal DXCommandConnector CommandConnector {
            get { EnsureCtor(); return commandConnector; }
        }
        protected DXThemeConnector ThemeConnector {
            get { EnsureCtor(); return themeConnector; }
        }
        DXVisualStateConnector<ButtonState> VisualStateConnector {
            get { EnsureCtor(); return visualStateConnector; }
        }
        ToggleButtonGroupConnector ToggleGroupConnector {
            get { EnsureCtor(); return toggleGroupConnector; }
        }

        // Colors
        public static readonly BindableProperty PressedScaleProperty;
        /// <summary>
        /// Each state color calls UpdateCoreProperties when it changes. A null value makes
        /// Appearance fall back to its Default value for that state.
        /// </summary>
        public static readonly BindableProperty PressedBackgroundColorProperty;
        public static readonly BindableProperty DisabledBackgroundColorProperty;
        /// <summary>
        /// The checked variants are protected, like IsChecked, so only subclasses that support
        /// toggling expose them.
        /// </summary>
        protected static readonly BindableProperty CheckedBackgroundColorProperty;
        protected static readonly BindableProperty CheckedPressedBackgroundColorProperty;
        protected static readonly BindableProperty CheckedDisabledBackgroundColorProperty;

        public static readonly BindableProperty PressedBorderColorProperty;
        public static readonly BindableProperty DisabledBorderColorProperty;
        protected static readonly BindableProperty CheckedBorderColorProperty;
        protected static readonly BindableProperty CheckedPressedBorderColorProperty;
        protected static readonly BindableProperty CheckedDisabledBorderColorProperty;

        public static readonly BindableProperty PressedTextColorProperty;
        public static readonly BindableProperty DisabledTextColorProperty;
        protected static readonly BindableProperty CheckedTextColorProperty;
        protected static readonly BindableProperty CheckedPressedTextColorProperty;
        protected static readonly BindableProperty CheckedDisabledTextColorProperty;

        public static readonly BindableProperty PressedIconColorProperty;
        public static readonly BindableProperty DisabledIconColorProperty;
        protected static readonly BindableProperty CheckedIconColorProperty;
        protected static readonly BindableProperty CheckedPressedIconColorProperty;
        protected static readonly BindableProperty CheckedDisabledIconColorProperty;


        public static readonly BindableProperty AnimationDurationProperty;

        /// <summary>
        /// Registers every bindable property through one BPRegistrar for this type. Each callback
        /// receives the instance as x along with the old and new values.
        /// </summary>
        static DXButtonBase() {
            var c = new BPRegistrar<DXButtonBase>();
            ThemeProperty = c.Create<Theme>("Theme", null, (x, ov, nv) => x.ThemeConnector.Theme = nv);
            ThemeSeedColorProperty = c.Create<ThemeSeedColor?>("ThemeSeedColor", null, (x, ov, nv) => x.ThemeConnector.ThemeSeedColor = nv);
            CommandProperty = c.Create<ICommand>(nameof(Command), null, (x, ov, nv) => x.CommandConnector.Command = nv);
            CommandParameterProperty = c.Create<object>(nameof(CommandParameter), null, (x, ov, nv) => x.CommandConnector.CommandParameter = nv);
            // IsChecked defaults to false and binds two-way. Changes run OnIsCheckedChanged, which
            // updates visuals, events and the group connector.
            IsCheckedProperty = c.Create<bool>("IsChecked", default(bool), (x, ov, nv) => x.OnIsCheckedChanged(ov, nv), null, null, BindingMode.TwoWay);
            GroupNameProperty = c.Create<string>("GroupName", null, (x, ov, nv) => x.ToggleGroupConnector.GroupName = nv);
            AllowUncheckInGroupProperty = c.Create<bool>("AllowUncheckInGroup", default(bool), (x, ov, nv) => x.ToggleGroupConnector.AllowUncheckInGroup = nv);
            // Registered as attached with a default-value factory, so each object gets its own
            // default from GetIsGroupScopeDefaultValue.
            IsGroupScopeProperty = c.CreateAttachedWithDefaultValueFactory<BindableObject, bool>("GetIsGroupScope", GetIsGroupScopeDefaultValue);
            // Read-only property created with a key. Changes run OnIsPressedChanged, which
            // animates into or out of the pressed state.
            IsPressedPropertyKey = c.CreateReadOnly<bool>("IsPressed", default(bool), (x, ov, nv) => x.OnIsPressedChanged(ov, nv));
            IsPressedProperty = IsPressedPropertyKey.BindableProperty;
            // Defaults to 120 ms. ChangeVisualState treats zero or a negative value as "no
            // animation".
            AnimationDurationProperty = c.Create<TimeSpan>(nameof(AnimationDuration), TimeSpan.FromMilliseconds(120), null);
            // Defaults to 0.95, so in a pressed state the content scale moves toward 95% of normal
            // size through CoreContentScale.
            PressedScaleProperty = c.Create<double>(nameof(PressedScale), 0.95, null);
            PressedBackgroundColorProperty = c.Create<Color>(nameof(PressedBackgroundColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            DisabledBackgroundColorProperty = c.Create<Color>(nameof(DisabledBackgroundColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedBackgroundColorProperty = c.Create<Color>("CheckedBackgroundColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedPressedBackgroundColorProperty = c.Create<Color>("CheckedPressedBackgroundColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedDisabledBackgroundColorProperty = c.Create<Color>("CheckedDisabledBackgroundColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            PressedBorderColorProperty = c.Create<Color>(nameof(PressedBorderColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            DisabledBorderColorProperty = c.Create<Color>(nameof(DisabledBorderColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedBorderColorProperty = c.Create<Color>("CheckedBorderColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedPressedBorderColorProperty = c.Create<Color>("CheckedPressedBorderColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedDisabledBorderColorProperty = c.Create<Color>("CheckedDisabledBorderColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            PressedTextColorProperty = c.Create<Color>(nameof(PressedTextColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            DisabledTextColorProperty = c.Create<Color>(nameof(DisabledTextColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedTextColorProperty = c.Create<Color>("CheckedTextColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedPressedTextColorProperty = c.Create<Color>("CheckedPressedTextColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedDisabledTextColorProperty = c.Create<Color>("CheckedDisabledTextColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            PressedIconColorProperty = c.Create<Color>(nameof(PressedIconColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            DisabledIconColorProperty = c.Create<Color>(nameof(DisabledIconColor), null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedIconColorProperty = c.Create<Color>("CheckedIconColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedPressedIconColorProperty = c.Create<Color>("CheckedPressedIconColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            CheckedDisabledIconColorProperty = c.Create<Color>("CheckedDisabledIconColor", null, (x, ov, nv) => x.UpdateCoreProperties());
            // Nullable with a null default. UpdateCoreProperties pushes the abstract
            // ActualUseRippleEffect, not this raw value, into CoreUseRippleEffect.
            UseRippleEffectProperty = c.Create<bool?>(nameof(UseRippleEffect), default(bool?), (x, ov, nv) => x.UpdateCoreProperties());
            // Defaults to Background; UpdateCoreProperties copies it into
            // CoreRippleEffectPosition.
            RippleEffectPositionProperty = c.Create<RippleEffectPosition>(nameof(RippleEffectPosition), DevExpress.Maui.Core.RippleEffectPosition.Background, (x, ov, nv) => x.UpdateCoreProperties());
        }

        public TimeSpan AnimationDuration {
            get => (TimeSpan)GetValue(AnimationDurationProperty);
            set => SetValue(AnimationDurationProperty, value);
        }
        public double PressedScale {
            get => (double)GetValue(PressedScaleProperty);
            set => SetValue(PressedScaleProperty, value);
        }
        public bool? UseRippleEffect {
            get => (bool?)GetValue(UseRippleEffectProperty);
            set => SetValue(UseRippleEffectProperty, value);
        }
        public RippleEffectPosition RippleEffectPosition {
            get => (RippleEffectPosition)GetValue(RippleEffectPositionProperty);
            set => SetValue(RippleEffectPositionProperty, value);
        }
        public Theme Theme {
            get => (Theme)GetValue(ThemeProperty);
            set => SetValue(ThemeProperty, value);
        }
        public ThemeSeedColor? ThemeSeedColor {
            get => (ThemeSeedColor?)GetValue(ThemeSeedColorProperty);
            set => SetValue(ThemeSeedColorProperty, value);
        }
        public ICommand Command {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        public object CommandParameter {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
        /// <summary>
        /// Changing the value runs OnIsCheckedChanged. Taps change it through SetIsChecked, not
        /// this setter.
        /// </summary>
        protected internal bool IsChecked {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }
        protected internal string GroupName {
            get => (string)GetValue(GroupNameProperty);
            set => SetValue(GroupNameProperty, value);
        }
        protected internal bool AllowUncheckInGroup {
            get => (bool)GetValue(AllowUncheckInGroupProperty);
            set => SetValue(AllowUncheckInGroupProperty, value);
        }
        /// <summary>
        /// The private setter writes through IsPressedPropertyKey, which is the only way to change
        /// the read-only property.
        /// </summary>
        public bool IsPressed {
            get => (bool)GetValue(IsPressedProperty);
            private set => SetValue(IsPressedPropertyKey, value);
        }
        public Color PressedBackgroundColor {
            get => (Color)GetValue(PressedBackgroundColorProperty);
            set => SetValue(PressedBackgroundColorProperty, value);
        }
        public Color DisabledBackgroundColor {
            get => (Color)GetValue(DisabledBackgroundColorProperty);
            set => SetValue(DisabledBackgroundColorProperty, value);
        }
        protected Color CheckedBackgroundColor {
            get => (Color)GetValue(CheckedBackgroundColorProperty);
            set => SetValue(CheckedBackgroundColorProperty, value);
        }
        protected Color CheckedPressedBackgroundColor {
            get => (Color)GetValue(CheckedPressedBackgroundColorProperty);
            set => SetValue(CheckedPressedBackgroundColorProperty, value);
        }
        protected Color CheckedDisabledBackgroundColor {
            get => (Color)GetValue(CheckedDisabledBackgroundColorProperty);
            set => SetValue(CheckedDisabledBackgroundColorProperty, value);
        }
        public Color PressedBorderColor {
            get => (Color)GetValue(PressedBorderColorProperty);
            set => SetValue(PressedBorderColorProperty, value);
        }
        public Color DisabledBorderColor {
            get => (Color)GetValue(DisabledBorderColorProperty);
            set => SetValue(DisabledBorderColorProperty, value);
        }
        protected Color CheckedBorderColor {
            get => (Color)GetValue(CheckedBorderColorProperty);
            set => SetValue(CheckedBorderColorProperty, value);
        }
        protected Color CheckedPressedBorderColor {
            get => (Color)GetValue(CheckedPressedBorderColorProperty);
            set => SetValue(CheckedPressedBorderColorProperty, value);
        }
        protected Color CheckedDisabledBorderColor {
            get => (Color)GetValue(CheckedDisabledBorderColorProperty);
            set => SetValue(CheckedDisabledBorderColorProperty, value);
        }
        public Color PressedTextColor {
            get => (Color)GetValue(PressedTextColorProperty);
            set => SetValue(PressedTextColorProperty, value);
        }
        public Color DisabledTextColor {
            get => (Color)GetValue(DisabledTextColorProperty);
            set => SetValue(DisabledTextColorProperty, value);
        }
        protected Color CheckedTextColor {
            get => (Color)GetValue(CheckedTextColorProperty);
            set => SetValue(CheckedTextColorProperty, value);
        }
        protected Color CheckedPressedTextColor {
            get => (Color)GetValue(CheckedPressedTextColorProperty);
            set => SetValue(CheckedPressedTextColorProperty, value);
        }
        protected Color CheckedDisabledTextColor {
            get => (Color)GetValue(CheckedDisabledTextColorProperty);
            set => SetValue(CheckedDisabledTextColorProperty, value);
        }
        public Color PressedIconColor {
            get => (Color)GetValue(PressedIconColorProperty);
            set => SetValue(PressedIconColorProperty, value);
        }
        public Color DisabledIconColor {
            get => (Color)GetValue(DisabledIconColorProperty);
            set => SetValue(DisabledIconColorProperty, value);
        }
        protected Color CheckedIconColor {
            get => (Color)GetValue(CheckedIconColorProperty);
            set => SetValue(CheckedIconColorProperty, value);
        }
        protected Color CheckedPressedIconColor {
            get => (Color)GetValue(CheckedPressedIconColorProperty);
            set => SetValue(CheckedPressedIconColorProperty, value);
        }
        protected Color CheckedDisabledIconColor {
            get => (Color)GetValue(CheckedDisabledIconColorProperty);
            set => SetValue(CheckedDisabledIconColorProperty, value);
        }

        // EventHandlers
        public event EventHandler<DXTapEventArgs> Tap {
            // Forwards subscriptions to the base event. OnBeforeCtor subscribes OnTap,
            // OnTapPressed and OnTapReleased to the same events.
            add => base.Tap += value;
            remove => base.Tap -= value;
        }
        public event EventHandler<DXTapEventArgs> TapPressed {
            add => base.TapPressed += value;
            remove => base.TapPressed -= value;
        }
        public event EventHandler<DXTapEventArgs> TapReleased {
            add => base.TapReleased += value;
            remove => base.TapReleased -= value;
        }

        /// <summary>
        /// Sealed to true, so subclasses cannot turn off interaction here; disabling goes through
        /// IsEnabled and IsEnabledCore.
        /// </summary>
        protected internal sealed override bool UserInteractionEnabled => true;
        /// <summary>
        /// Decides whether GetActualBackground drops the pressed background colors and whether
        /// UpdateRippleColor sets RippleColor.
        /// </summary>
        protected internal abstract bool ActualUseRippleEffect { get; }

        /// <summary>
        /// Read once in OnBeforeCtor and stored by the group connector, so later changes to the
        /// returned value have no effect on grouping.
        /// </summary>
        protected abstract string GlobalGroupScope { get; }
        protected override Appearance CreateActualAppearance() => new Appearance(this);

        /// <summary>
        /// Enabled only when the base allows it and the command can execute. The command connector
        /// gets RefreshIsEnabledProperty as its callback so that this value can be re-read.
        /// </summary>
        protected override bool IsEnabledCore => base.IsEnabledCore && commandConnector.CanExecute;

        /// <summary>
        /// Creates every connector and tap subscription before the accessors can hand them out. The
        /// toggle connector's callback syncs the button whenever the connector's IsChecked changes,
        /// for example when a group peer unchecks it.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            visualStateConnector = new DXVisualStateConnector<ButtonState>(ButtonState.Normal, ChangeVisualState, StopVisualStateChanging);
            commandConnector = new DXCommandConnector(RefreshIsEnabledProperty);
            themeConnector = new DXThemeConnector(OnThemeChanged);
            toggleGroupConnector = new ToggleButtonGroupConnector(this, GlobalGroupScope, () => {
                // The lambda reads toggleGroupConnector at call time, after the assignment has
                // finished, and writes through SetIsChecked, the same path a tap uses.
                SetIsChecked(toggleGroupConnector.IsChecked);
            });
            Tap += OnTap;
            TapPressed += OnTapPressed;
            TapReleased += OnTapReleased;
        }

        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            // Runs after construction so that the gesture recognizer uses the button-click tap
            // mode.
            DXGestureRecognizer.TapMode = RecognitionModeTap.ButtonClickBehavior;
        }
        protected override void UpdateAppearanceDefaultValues() { }
        /// <summary>
        /// Toggle case: computes the flipped value and asks RaiseCheckedChanging. Clicked is raised
        /// even when the change is refused, but the command runs only when the change was allowed.
        /// Example: an unchecked toggle is tapped; ov false, nv true, no handler cancels; IsChecked
        /// becomes true, Clicked fires, and Execute receives true. Plain buttons raise Clicked and
        /// pass null to Execute.
        /// </summary>
        protected virtual void OnTap(object sender, DXTapEventArgs e) {
            if(IsToggleButton) {
                bool ov = IsChecked;
                bool nv = !ov;
                bool allowChanging = RaiseCheckedChanging(ov, nv);
                if(allowChanging) {
                    SetIsChecked(nv);
                }
                RaiseClicked();
                if(allowChanging)
                    CommandConnector.Execute(IsChecked, true);
            }
            else {
                RaiseClicked();
                CommandConnector.Execute(null, true);
            }
        }
        /// <summary>
        /// Setting IsPressed runs OnIsPressedChanged, which animates into the pressed look.
        /// </summary>
        protected virtual void OnTapPressed(object sender, DXTapEventArgs e) {
            IsPressed = true;
        }
        protected virtual void OnTapReleased(object sender, DXTapEventArgs e) {
            IsPressed = false;
        }
        /// <summary>
        /// Stops any running transition and animates to the new state with the pressed state
        /// disallowed, so a tapped toggle settles into Checked rather than CheckedPressed. It then
        /// raises CheckedChanged and finally pushes the value into the group connector, which
        /// broadcasts to peers when it becomes checked.
        /// </summary>
        protected virtual void OnIsCheckedChanged(bool ov, bool nv) {
            UpdateState(false, true, true);
            RaiseCheckedChanged(ov, nv);
            ToggleGroupConnector.IsChecked = nv;
        }
        /// <summary>
        /// Allows the pressed state and animates without stopping the current transition, so a
        /// press goes to Pressed or CheckedPressed.
        /// </summary>
        protected virtual void OnIsPressedChanged(bool ov, bool nv) {
            UpdateState(true, true);
        }
        /// <summary>
        /// Stops the current transition so the Disabled or CheckedDisabled look is animated from
        /// where the colors are now.
        /// </summary>
        protected override void OnIsEnabledChanged() {
            base.OnIsEnabledChanged();
            UpdateState(false, true, true);
        }
        /// <summary>
        /// Pushes the ripple settings into the core properties. It re-targets the visual state
        /// without animation and only when no transition is running, so color edits show at once
        /// but do not cut into a transition in progress.
        /// </summary>
        protected override void UpdateCoreProperties() {
            base.UpdateCoreProperties();
            CoreUseRippleEffect = ActualUseRippleEffect;
            CoreRippleEffectPosition = RippleEffectPosition;
            if(!VisualStateConnector.IsInProgress)
                UpdateState(true, false);
        }
        /// <summary>
        /// Subscribes to group messages and snaps to the current state with no animation and any
        /// running transition stopped.
        /// </summary>
        protected override void OnLoaded(object sender, EventArgs e) {
            base.OnLoaded(sender, e);
            ToggleGroupConnector.Initialize();
            UpdateState(false, false, true);
        }
        /// <summary>
        /// Aborts the "ButtonState" animation so that it does not keep running for a view that is
        /// not loaded.
        /// </summary>
        protected override void OnUnloaded(object sender, EventArgs e) {
            StopVisualStateChanging();
        }

        /// <summary>
        /// Chooses the state in three steps: enabled and pressed (only if allowPressedState), then
        /// enabled, then disabled, each with a checked variant for checked toggle buttons. Example:
        /// enabled, IsPressed true, IsChecked true, toggle gives CheckedPressed. The same inputs
        /// with allowPressedState false give Checked. A disabled, checked non-toggle button gives
        /// Disabled.
        /// </summary>
        void UpdateState(bool allowPressedState, bool useAnimation, bool stop = false) {
            if(stop)
                VisualStateConnector.Stop();
            var state = IsEnabled && allowPressedState && IsPressed
                ? IsChecked && IsToggleButton ? ButtonState.CheckedPressed : ButtonState.Pressed
                : IsEnabled ? (IsChecked && IsToggleButton ? ButtonState.Checked : ButtonState.Normal) : (IsChecked && IsToggleButton ? ButtonState.CheckedDisabled : ButtonState.Disabled);
            VisualStateConnector.SetNextState(state, useAnimation);
        }
        /// <summary>
        /// Sets RippleColor from the pressed or checked-pressed background when the connector's
        /// current state is one of those; other states leave RippleColor unchanged.
        /// </summary>
        void UpdateRippleColor() {
            if(!ActualUseRippleEffect)
                return;
            if(visualStateConnector.CurrentState == ButtonState.Pressed)
                RippleColor = ActualAppearance.PressedBackgroundColor;
            if(visualStateConnector.CurrentState == ButtonState.CheckedPressed)
                RippleColor = ActualAppearance.CheckedPressedBackgroundColor;
        }
        /// <summary>
        /// Captures the start values from what is shown right now, so an interrupted transition
        /// carries on from its partly blended colors. Each animation step recomputes the targets
        /// from the current appearance and blends start to target by x. Example: with a 120 ms
        /// duration, when x is 0.5 the border is set to Interpolate(start, target, 0.5).
        /// </summary>
        async Task ChangeVisualState(ButtonState ov, ButtonState nv, bool useAnimation) {
            UpdateRippleColor();

            var startBackground = CoreBackground;
            var startBackgroundColor = startBackground.Color ?? Microsoft.Maui.Graphics.Colors.Transparent;
            var startBorder = CoreBorderColor ?? Microsoft.Maui.Graphics.Colors.Transparent;
            var startText = ContentConnector.TextColor ?? Microsoft.Maui.Graphics.Colors.Transparent;
            var startIcon = IconConnector.IconColor ?? Microsoft.Maui.Graphics.Colors.Transparent;
            var startScale = CoreContentScale;
            // Duration becomes 0 when no animation is requested, the view is not loaded, or
            // AnimationDuration is zero or negative.
            bool allowAnimation = IsLoaded && AnimationDuration > TimeSpan.Zero;
            // The cast truncates fractional milliseconds: 120.7 ms becomes 120.
            uint length = !useAnimation || !allowAnimation ? 0 : (uint)AnimationDuration.TotalMilliseconds;
            // The "ButtonState" name must match the one StopVisualStateChanging aborts.
            await DXVisualStateConnector.Animate(this, "ButtonState", (x) => {
                var actualBackground = GetActualBackground(nv);
                var actualBackgroundColor = actualBackground.Color ?? Colors.Transparent;
                var actualBorder = GetActualBorderColor(nv) ?? Colors.Transparent;
                var actualText = GetActualTextColor(nv) ?? Colors.Transparent;
                var actualIcon = GetActualIconColor(nv) ?? Colors.Transparent;
                var actualScale = GetActualScale(nv);

                // Only plain colors are blended. If either end is a brush, the target background
                // is set at once on every step.
                if(!startBackground.IsBrush && !actualBackground.IsBrush)
                    CoreBackground = new DXBrushConnector.ColorOrBrush(DXVisualStateConnector.Interpolate(startBackgroundColor, actualBackgroundColor, x), null);
                else
                    CoreBackground = actualBackground;
                CoreBorderColor = DXVisualStateConnector.Interpolate(startBorder, actualBorder, x);
                ContentConnector.TextColor = DXVisualStateConnector.Interpolate(startText, actualText, x);
                IconConnector.IconColor = DXVisualStateConnector.Interpolate(startIcon, actualIcon, x);
                CoreContentScale = DXVisualStateConnector.Interpolate(startScale, actualScale, x);
            }, 16, length, null);
        }
        void StopVisualStateChanging() {
            this.AbortAnimation("ButtonState");
        }
        /// <summary>
        /// When the normal color is null or transparent but the pressed color exists, returns the
        /// pressed color with alpha 0. A transition between Normal and Pressed then changes only
        /// opacity and keeps the pressed hue. Example: normal null, pressed opaque blue gives blue
        /// with alpha 0.
        /// </summary>
        Color CoerceNormalColor(Color normalColor, Color pressedColor) {
            if(normalColor.IsNullOrTransparent() && !pressedColor.IsNullOrTransparent())
                return pressedColor.OverrideAlpha(0);
            return normalColor;
        }
        /// <summary>
        /// A brush background wins for every state. With ripple on, the pressed states map to their
        /// unpressed states, so the background keeps its resting color while UpdateRippleColor puts
        /// the pressed color into RippleColor.
        /// </summary>
        DXBrushConnector.ColorOrBrush GetActualBackground(ButtonState state) {
            ButtonState GetCoercedCurrentState(ButtonState c) {
                if(c == ButtonState.Pressed && ActualUseRippleEffect)
                    c = ButtonState.Normal;
                if(c == ButtonState.CheckedPressed && ActualUseRippleEffect)
                    c = ButtonState.Checked;
                return c;
            }
            DXBrushConnector.ColorOrBrush background = BackgroundColorOrBrush;
            // Returns the background unchanged, so brush backgrounds ignore all state colors,
            // including the disabled one.
            if(background.IsBrush)
                return BackgroundColorOrBrush;
            var color = GetCoercedCurrentState(state) switch {
                ButtonState.Normal => CoerceNormalColor(ActualAppearance.BackgroundColor, ActualAppearance.PressedBackgroundColor),
                ButtonState.Disabled => ActualAppearance.DisabledBackgroundColor,
                ButtonState.Pressed => ActualAppearance.PressedBackgroundColor,
                ButtonState.Checked => ActualAppearance.CheckedBackgroundColor,
                ButtonState.CheckedPressed => ActualAppearance.CheckedPressedBackgroundColor,
                ButtonState.CheckedDisabled => ActualAppearance.CheckedDisabledBackgroundColor,
                _ => throw new ArgumentOutOfRangeException(nameof(state)),
            };
            return new DXBrushConnector.ColorOrBrush(color, null);
        }
        /// <summary>
        /// Same mapping as the background but without the ripple coercion, so with ripple on,
        /// borders still take their pressed colors.
        /// </summary>
        Color GetActualBorderColor(ButtonState state) {
            return state switch {
                ButtonState.Normal => CoerceNormalColor(ActualAppearance.BorderColor, ActualAppearance.PressedBorderColor),
                ButtonState.Disabled => ActualAppearance.DisabledBorderColor,
                ButtonState.Pressed => ActualAppearance.PressedBorderColor,
                ButtonState.Checked => ActualAppearance.CheckedBorderColor,
                ButtonState.CheckedPressed => ActualAppearance.CheckedPressedBorderColor,
                ButtonState.CheckedDisabled => ActualAppearance.CheckedDisabledBorderColor,
                _ => throw new ArgumentOutOfRangeException(nameof(state)),
            };
        }
        Color GetActualTextColor(ButtonState state) {
            return state switch {
                ButtonState.Normal => CoerceNormalColor(ActualAppearance.TextColor, ActualAppearance.PressedTextColor),
                ButtonState.Disabled => ActualAppearance.DisabledTextColor,
                ButtonState.Pressed => ActualAppearance.PressedTextColor,
                ButtonState.Checked => ActualAppearance.CheckedTextColor,
                ButtonState.CheckedPressed => ActualAppearance.CheckedPressedTextColor,
                ButtonState.CheckedDisabled => ActualAppearance.CheckedDisabledTextColor,
                _ => throw new ArgumentOutOfRangeException(nameof(state)),
            };
        }
        Color GetActualIconColor(ButtonState state) {
            return state switch {
                ButtonState.Normal => CoerceNormalColor(ActualAppearance.IconColor, ActualAppearance.PressedIconColor),
                ButtonState.Disabled => ActualAppearance.DisabledIconColor,
                ButtonState.Pressed => ActualAppearance.PressedIconColor,
                ButtonState.Checked => ActualAppearance.CheckedIconColor,
                ButtonState.CheckedPressed => ActualAppearance.CheckedPressedIconColor,
                ButtonState.CheckedDisabled => ActualAppearance.CheckedDisabledIconColor,
                _ => throw new ArgumentOutOfRangeException(nameof(state)),
            };
        }
        /// <summary>
        /// Only the two pressed states use PressedScale; scale does not depend on the ripple
        /// setting.
        /// </summary>
        double GetActualScale(ButtonState state) {
            return state switch {
                ButtonState.Normal => 1,
                ButtonState.Disabled => 1,
                ButtonState.Pressed => PressedScale,
                ButtonState.Checked => 1,
                ButtonState.CheckedPressed => PressedScale,
                ButtonState.CheckedDisabled => 1,
                _ => throw new ArgumentOutOfRangeException(nameof(state)),
            };
        }

        /// <summary>
        /// The single writer of IsChecked used by taps and by the group connector's callback.
        /// </summary>
        void SetIsChecked(bool value) => MauiReflection.Element.SetValueFromRenderer(this, IsCheckedProperty, value);

        /// <summary>
        /// Resolves each state color as the owner's explicit property when it is not null, and
        /// otherwise the matching Default value, which can itself be null.
        /// </summary>
        protected class Appearance : DXContentPresenter.Appearance {
            protected new DXButtonBase Owner => (DXButtonBase)base.Owner;
            public Color DefaultPressedBackgroundColor { get; set; }
            public Color DefaultDisabledBackgroundColor { get; set; }
            public Color DefaultCheckedBackgroundColor { get; set; }
            public Color DefaultCheckedPressedBackgroundColor { get; set; }
            public Color DefaultCheckedDisabledBackgroundColor { get; set; }

            public Color DefaultPressedBorderColor { get; set; }
            public Color DefaultDisabledBorderColor { get; set; }
            public Color DefaultCheckedBorderColor { get; set; }
            public Color DefaultCheckedPressedBorderColor { get; set; }
            public Color DefaultCheckedDisabledBorderColor { get; set; }

            public Color DefaultPressedTextColor { get; set; }
            public Color DefaultDisabledTextColor { get; set; }
            public Color DefaultCheckedTextColor { get; set; }
            public Color DefaultCheckedPressedTextColor { get; set; }
            public Color DefaultCheckedDisabledTextColor { get; set; }

            public Color DefaultPressedIconColor { get; set; }
            public Color DefaultDisabledIconColor { get; set; }
            public Color DefaultCheckedIconColor { get; set; }
            public Color DefaultCheckedPressedIconColor { get; set; }
            public Color DefaultCheckedDisabledIconColor { get; set; }

            /// <summary>
            /// Example: PressedBackgroundColor not set gives DefaultPressedBackgroundColor. If that
            /// is null as well, ChangeVisualState substitutes Transparent.
            /// </summary>
            public Color PressedBackgroundColor { get => Owner.PressedBackgroundColor ?? DefaultPressedBackgroundColor; }
            public Color DisabledBackgroundColor { get => Owner.DisabledBackgroundColor ?? DefaultDisabledBackgroundColor; }
            public Color CheckedBackgroundColor { get => Owner.CheckedBackgroundColor ?? DefaultCheckedBackgroundColor; }
            public Color CheckedPressedBackgroundColor { get => Owner.CheckedPressedBackgroundColor ?? DefaultCheckedPressedBackgroundColor; }
            public Color CheckedDisabledBackgroundColor { get => Owner.CheckedDisabledBackgroundColor ?? DefaultCheckedDisabledBackgroundColor; }

            public Color PressedBorderColor { get => Owner.PressedBorderColor ?? DefaultPressedBorderColor; }
            public Color DisabledBorderColor { get => Owner.DisabledBorderColor ?? DefaultDisabledBorderColor; }
            public Color CheckedBorderColor { get => Owner.CheckedBorderColor ?? DefaultCheckedBorderColor; }
            public Color CheckedPressedBorderColor { get => Owner.CheckedPressedBorderColor ?? DefaultCheckedPressedBorderColor; }
            public Color CheckedDisabledBorderColor { get => Owner.CheckedDisabledBorderColor ?? DefaultCheckedDisabledBorderColor; }

            public Color PressedTextColor { get => Owner.PressedTextColor ?? DefaultPressedTextColor; }
            public Color DisabledTextColor { get => Owner.DisabledTextColor ?? DefaultDisabledTextColor; }
            public Color CheckedTextColor { get => Owner.CheckedTextColor ?? DefaultCheckedTextColor; }
            public Color CheckedPressedTextColor { get => Owner.CheckedPressedTextColor ?? DefaultCheckedPressedTextColor; }
            public Color CheckedDisabledTextColor { get => Owner.CheckedDisabledTextColor ?? DefaultCheckedDisabledTextColor; }

            public Color PressedIconColor { get => Owner.PressedIconColor ?? DefaultPressedIconColor; }
            public Color DisabledIconColor { get => Owner.DisabledIconColor ?? DefaultDisabledIconColor; }
            public Color CheckedIconColor { get => Owner.CheckedIconColor ?? DefaultCheckedIconColor; }
            public Color CheckedPressedIconColor { get => Owner.CheckedPressedIconColor ?? DefaultCheckedPressedIconColor; }
            public Color CheckedDisabledIconColor { get => Owner.CheckedDisabledIconColor ?? DefaultCheckedDisabledIconColor; }

            /// <summary>
            /// Content is centered both ways unless the owner sets the alignments.
            /// </summary>
            public Appearance(DXButtonBase owner) : base(owner) {
                DefaultHorizontalContentAlignment = Microsoft.Maui.Controls.LayoutAlignment.Center;
                DefaultVerticalContentAlignment = Microsoft.Maui.Controls.LayoutAlignment.Center;
            }
        }
    }
}
