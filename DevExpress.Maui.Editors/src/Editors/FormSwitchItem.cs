using System.Runtime.CompilerServices;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Form item with a Switch whose state is mirrored two-way into IsToggled; a tap on the item
    /// toggles it. The thumb and on colors come from the item's actual appearance.
    /// </summary>
    public class FormSwitchItem : FormCheckItemBase {
        public static readonly BindableProperty IsToggledProperty = BindingUtils.Instance.CreateBindableProperty<FormSwitchItem, bool>(nameof(IsToggled), false, BindingMode.TwoWay);
        public static readonly BindableProperty ThumbColorProperty = BindingUtils.Instance.CreateBindableProperty<FormSwitchItem, Color>(nameof(ThumbColor), null, BindingMode.OneWay);
        public static readonly BindableProperty OnColorProperty = BindingUtils.Instance.CreateBindableProperty<FormSwitchItem, Color>(nameof(OnColor), null, BindingMode.OneWay);

        public FormSwitchItem() { }

        public bool IsToggled { get => (bool)GetValue(IsToggledProperty); set => SetValue(IsToggledProperty, value); }
        public Color ThumbColor { get => (Color)GetValue(ThumbColorProperty); set => SetValue(ThumbColorProperty, value); }
        public Color OnColor { get => (Color)GetValue(OnColorProperty); set => SetValue(OnColorProperty, value); }
        public new FormSwitchItemActualAppearance ActualAppearance { get => (FormSwitchItemActualAppearance)base.ActualAppearance; }

        protected override Switch Editor { get => (Switch)base.Editor; }

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FormSwitchItemActualAppearance(this);

        protected override View CreateCheckEdit() => new Switch();

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            switch(propertyName) {
                case nameof(IsToggled):
                    Editor.IsToggled = IsToggled;
                    // The default thumb color depends on the state.
                    UpdateThumbColor(false);
                    break;
                case nameof(ThumbColor):
                    UpdateThumbColor(false);
                    break;
                case nameof(OnColor):
                    UpdateOnColor(false);
                    break;
            }
        }

        protected override void ProcessTap() {
            base.ProcessTap();
            // The switch's Toggled then writes the new state back to IsToggled.
            Editor.IsToggled = !Editor.IsToggled;
        }
        protected override void SubscribeCheckEditEvents() => Editor.Toggled += OnSwitchToggled;
        protected override void UpdateOnColor(bool onInitialize) {
            Editor.OnColor = ActualAppearance.OnColor;
        }
        protected override void UpdateThumbColor(bool onInitialize) {
            Editor.ThumbColor = ActualAppearance.ThumbColor;
        }
        protected override void InitializeEditor() {
            base.InitializeEditor();
            Editor.IsToggled = IsToggled;
            Editor.HorizontalOptions = LayoutOptions.End;
        }
        /// <summary>
        /// Updates IsToggled as if the renderer changed it, so TwoWay bindings update without
        /// pushing the value back.
        /// </summary>
        void OnSwitchToggled(object sender, ToggledEventArgs e) => MauiReflection.Element.SetValueFromRenderer(this, IsToggledProperty, e.Value);
    }
}
