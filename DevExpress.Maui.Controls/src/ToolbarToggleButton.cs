/*
 * A toolbar item that shows a DXToggleButton and keeps one checked state in step across three
 * places: the bindable IsChecked property, the view, and a ToggleButtonGroupConnector that is
 * given GroupName and AllowUncheckInGroup. When the user toggles the view, the view's
 * CheckedChanging goes to RaiseCheckedChanging, where the connector can veto an uncheck and
 * handlers can cancel. The view's CheckedChanged then writes IsChecked, and its change callback
 * updates the view, raises CheckedChanged and passes the value to the connector. The Checked*
 * colors live on the element and reach the view only once it exists, and InitView copies any
 * values set before that.
 */
using System;
using System.Windows.Input;
using DevExpress.Maui.Core.Internal;
using static DevExpress.Maui.Core.DXButtonBase;
using System.ComponentModel;
using DevExpress.Maui.Core;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Controls {
    public class ToolbarToggleButton : ToolbarButton {
        /// <summary>
        /// These accessors and IsGroupScopeProperty below reuse DXButtonBase's property object
        /// rather than registering a new one, so a value set through either type is the same value.
        /// </summary>
        public static bool GetIsGroupScope(BindableObject x) { return DXButtonBase.GetIsGroupScope(x); }
        public static void SetIsGroupScope(BindableObject x, bool value) { DXButtonBase.SetIsGroupScope(x, value); }
        public static readonly BindableProperty IsCheckedProperty;
        public static readonly BindableProperty GroupNameProperty;
        public static readonly BindableProperty AllowUncheckInGroupProperty;
        public static readonly new BindableProperty IsGroupScopeProperty = DXButtonBase.IsGroupScopeProperty;
        public static readonly BindableProperty CheckedBackgroundColorProperty;
        public static readonly BindableProperty CheckedPressedBackgroundColorProperty;
        public static readonly BindableProperty CheckedDisabledBackgroundColorProperty;
        public static readonly BindableProperty CheckedBorderColorProperty;
        public static readonly BindableProperty CheckedPressedBorderColorProperty;
        public static readonly BindableProperty CheckedDisabledBorderColorProperty;
        public static readonly BindableProperty CheckedTextColorProperty;
        public static readonly BindableProperty CheckedPressedTextColorProperty;
        public static readonly BindableProperty CheckedDisabledTextColorProperty;
        public static readonly BindableProperty CheckedIconColorProperty;
        public static readonly BindableProperty CheckedPressedIconColorProperty;
        public static readonly BindableProperty CheckedDisabledIconColorProperty;

        static ToolbarToggleButton() {
            var registrar = new BPRegistrar<ToolbarToggleButton>();

            // TwoWay so a binding receives toggles written back from the view; every change, from
            // any source, runs OnIsCheckedChanged.
            IsCheckedProperty = registrar.Create("IsChecked", false, (x, ov, nv) => {
                x.OnIsCheckedChanged(ov, nv);
            }, bindingMode: BindingMode.TwoWay);
            // Group settings go straight to the connector through the ToggleGroupConnector getter,
            // which calls EnsureCtor before reading the field that OnBeforeCtor assigns.
            GroupNameProperty = registrar.Create<string>("GroupName", null, (x, ov, nv) => {
                x.ToggleGroupConnector.GroupName = nv;
            }, bindingMode: BindingMode.OneWay);
            AllowUncheckInGroupProperty = registrar.Create("AllowUncheckInGroup", false, (x, ov, nv) => {
                x.ToggleGroupConnector.AllowUncheckInGroup = nv;
            }, bindingMode: BindingMode.OneWay);

            // Every color callback writes into the view only if it already exists (see
            // UpdateView); defaults are null, and InitView copies the current values when the view
            // is built, so setting a color before or after view creation gives the same result.
            CheckedBackgroundColorProperty = registrar.Create<Color>("CheckedBackgroundColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedBackgroundColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedPressedBackgroundColorProperty = registrar.Create<Color>("CheckedPressedBackgroundColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedPressedBackgroundColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedDisabledBackgroundColorProperty = registrar.Create<Color>("CheckedDisabledBackgroundColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedDisabledBackgroundColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedBorderColorProperty = registrar.Create<Color>("CheckedBorderColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedBorderColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedPressedBorderColorProperty = registrar.Create<Color>("CheckedPressedBorderColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedPressedBorderColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedDisabledBorderColorProperty = registrar.Create<Color>("CheckedDisabledBorderColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedDisabledBorderColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedTextColorProperty = registrar.Create<Color>("CheckedTextColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedTextColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedPressedTextColorProperty = registrar.Create<Color>("CheckedPressedTextColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedPressedTextColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedDisabledTextColorProperty = registrar.Create<Color>("CheckedDisabledTextColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedDisabledTextColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedIconColorProperty = registrar.Create<Color>("CheckedIconColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedIconColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedPressedIconColorProperty = registrar.Create<Color>("CheckedPressedIconColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedPressedIconColor = nv);
            }, bindingMode: BindingMode.OneWay);
            CheckedDisabledIconColorProperty = registrar.Create<Color>("CheckedDisabledIconColor", null, (x, ov, nv) => {
                x.UpdateView(view => view.CheckedDisabledIconColor = nv);
            }, bindingMode: BindingMode.OneWay);
        }

        #region Properties
        /// <summary>
        /// Redeclared only to carry the attribute describing the command parameter, which
        /// ExecuteCommand fills with IsChecked.
        /// </summary>
        [DXCommandParameterType(typeof(bool), Description = "IsChecked")]
        public new ICommand Command {
            get { return base.Command; }
            set { base.Command = value; }
        }
        public bool IsChecked {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
        public string GroupName {
            get { return (string)GetValue(GroupNameProperty); }
            set { SetValue(GroupNameProperty, value); }
        }
        public bool AllowUncheckInGroup {
            get { return (bool)GetValue(AllowUncheckInGroupProperty); }
            set { SetValue(AllowUncheckInGroupProperty, value); }
        }
        public Color CheckedBackgroundColor {
            get { return (Color)GetValue(CheckedBackgroundColorProperty); }
            set { SetValue(CheckedBackgroundColorProperty, value); }
        }
        public Color CheckedPressedBackgroundColor {
            get { return (Color)GetValue(CheckedPressedBackgroundColorProperty); }
            set { SetValue(CheckedPressedBackgroundColorProperty, value); }
        }
        public Color CheckedDisabledBackgroundColor {
            get { return (Color)GetValue(CheckedDisabledBackgroundColorProperty); }
            set { SetValue(CheckedDisabledBackgroundColorProperty, value); }
        }
        public Color CheckedBorderColor {
            get { return (Color)GetValue(CheckedBorderColorProperty); }
            set { SetValue(CheckedBorderColorProperty, value); }
        }
        public Color CheckedPressedBorderColor {
            get { return (Color)GetValue(CheckedPressedBorderColorProperty); }
            set { SetValue(CheckedPressedBorderColorProperty, value); }
        }
        public Color CheckedDisabledBorderColor {
            get { return (Color)GetValue(CheckedDisabledBorderColorProperty); }
            set { SetValue(CheckedDisabledBorderColorProperty, value); }
        }
        public Color CheckedTextColor {
            get { return (Color)GetValue(CheckedTextColorProperty); }
            set { SetValue(CheckedTextColorProperty, value); }
        }
        public Color CheckedPressedTextColor {
            get { return (Color)GetValue(CheckedPressedTextColorProperty); }
            set { SetValue(CheckedPressedTextColorProperty, value); }
        }
        public Color CheckedDisabledTextColor {
            get { return (Color)GetValue(CheckedDisabledTextColorProperty); }
            set { SetValue(CheckedDisabledTextColorProperty, value); }
        }
        public Color CheckedIconColor {
            get { return (Color)GetValue(CheckedIconColorProperty); }
            set { SetValue(CheckedIconColorProperty, value); }
        }
        public Color CheckedPressedIconColor {
            get { return (Color)GetValue(CheckedPressedIconColorProperty); }
            set { SetValue(CheckedPressedIconColorProperty, value); }
        }
        public Color CheckedDisabledIconColor {
            get { return (Color)GetValue(CheckedDisabledIconColorProperty); }
            set { SetValue(CheckedDisabledIconColorProperty, value); }
        }
        /// <summary>
        /// Redeclared to mark that styles assigned here target DXToggleButton, the type CreateView
        /// returns.
        /// </summary>
        [DXStyleTargetType(typeof(DXToggleButton))]
        public new Style ViewStyle {
            get { return base.ViewStyle; }
            set { base.ViewStyle = value; }
        }
        /// <summary>
        /// Assigned in OnBeforeCtor; read it through ToggleGroupConnector, which calls EnsureCtor
        /// first.
        /// </summary>
        ToggleButtonGroupConnector toggleGroupConnector;
        ToggleButtonGroupConnector ToggleGroupConnector {
            get {
                EnsureCtor();
                return toggleGroupConnector;
            }
        }

        /// <summary>
        /// The cast holds because CreateView returns a DXToggleButton; the value is null until
        /// GetView has run, which is why UpdateView checks it.
        /// </summary>
        protected internal new DXToggleButton View { get { return (DXToggleButton)base.View; } }
        #endregion

        #region Events
        public event EventHandler<ValueChangedEventArgs<bool>> CheckedChanged;
        public event EventHandler<ValueChangingEventArgs<bool>> CheckedChanging;
        /// <summary>
        /// Returns false to block the change. An uncheck the connector refuses is rejected before
        /// handlers run, so CheckedChanging is not raised for it: with ov true, nv false and
        /// CanUncheck false, the result is false at once. Otherwise a handler may set Cancel, and
        /// with no handlers the change is allowed. Only the view's CheckedChanging calls this, so
        /// setting IsChecked in code or through a binding skips this check.
        /// </summary>
        protected internal virtual bool RaiseCheckedChanging(bool ov, bool nv) {
            if(!nv && !ToggleGroupConnector.CanUncheck)
                return false;
            if(CheckedChanging != null) {
                var e = new ValueChangingEventArgs<bool>(ov, nv);
                CheckedChanging(this, e);
                return !e.Cancel;
            }
            return true;
        }
        /// <summary>
        /// Called from OnIsCheckedChanged, so it fires for every IsChecked change, whether it comes
        /// from the view, code, a binding or the connector callback.
        /// </summary>
        protected internal virtual void RaiseCheckedChanged(bool ov, bool nv) {
            if(CheckedChanged != null)
                CheckedChanged(this, new ValueChangedEventArgs<bool>(ov, nv));
        }
        #endregion

        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            // The callback copies the connector's IsChecked into IsCheckedProperty; that runs
            // OnIsCheckedChanged, which updates the view and hands the same value back to the
            // connector.
            toggleGroupConnector = new ToggleButtonGroupConnector(this, "ToolbarToggleButton", () => {
                MauiReflection.Element.SetValueFromRenderer(this, IsCheckedProperty, toggleGroupConnector.IsChecked);
            });
        }
        /// <summary>
        /// The connector is initialized on load, after OnBeforeCtor created it and after any
        /// GroupName or AllowUncheckInGroup values were already passed to it.
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            ToggleGroupConnector.Initialize();
        }

        /// <summary>
        /// Returns the derived type through a covariant override of the base's abstract
        /// View-returning method.
        /// </summary>
        protected override DXToggleButton CreateView() {
            return new DXToggleButton();
        }
        /// <summary>
        /// base.InitView sets BindingContext first. The colors are copied because their callbacks
        /// skipped the view while it was null. IsChecked is assigned before the handlers are
        /// attached, so this initial sync does not pass through RaiseCheckedChanging or write back
        /// to IsCheckedProperty.
        /// </summary>
        protected override void InitView() {
            base.InitView();
            View.CheckedBackgroundColor = CheckedBackgroundColor;
            View.CheckedPressedBackgroundColor = CheckedPressedBackgroundColor;
            View.CheckedDisabledBackgroundColor = CheckedDisabledBackgroundColor;
            View.CheckedBorderColor = CheckedBorderColor;
            View.CheckedPressedBorderColor = CheckedPressedBorderColor;
            View.CheckedDisabledBorderColor = CheckedDisabledBorderColor;
            View.CheckedTextColor = CheckedTextColor;
            View.CheckedPressedTextColor = CheckedPressedTextColor;
            View.CheckedDisabledTextColor = CheckedDisabledTextColor;
            View.CheckedIconColor = CheckedIconColor;
            View.CheckedPressedIconColor = CheckedPressedIconColor;
            View.CheckedDisabledIconColor = CheckedDisabledIconColor;
            View.IsChecked = IsChecked;
            // Cancel is the inverse of the element's verdict, so a group veto or a cancelling
            // CheckedChanging handler cancels the view's toggle.
            View.CheckedChanging += (s, e) => {
                e.Cancel = !RaiseCheckedChanging(e.OldValue, e.NewValue);
            };
            // Writes the accepted value into IsCheckedProperty, which runs OnIsCheckedChanged;
            // that sets the view's IsChecked to the value it already holds.
            View.CheckedChanged += (s, e) => {
                MauiReflection.Element.SetValueFromRenderer(this, IsCheckedProperty, e.NewValue);
            };
        }
        /// <summary>
        /// Passes the current IsChecked as the command parameter, matching the type declared on
        /// Command.
        /// </summary>
        protected override void ExecuteCommand() {
            CommandConnector.Execute(IsChecked, true);
        }
        /// <summary>
        /// The view is updated first, then CheckedChanged is raised, then the connector gets the
        /// new value; CheckedChanged handlers therefore see the view updated while the connector
        /// still holds the earlier state.
        /// </summary>
        void OnIsCheckedChanged(bool ov, bool nv) {
            UpdateView(x => {
                x.IsChecked = nv;
            });
            RaiseCheckedChanged(ov, nv);
            ToggleGroupConnector.IsChecked = nv;
        }
        /// <summary>
        /// Guards every color and state push, since View stays null until GetView creates it.
        /// </summary>
        void UpdateView(Action<DXToggleButton> action) {
            if(View != null)
                action(View);
        }
    }
}
