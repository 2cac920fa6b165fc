/*
 * Switch editor over a MAUI Switch and its native UISwitch. Focus events are ignored, and each
 * toggle reports the new value and then signals a loss of focus.
 */
using CoreGraphics;
using Microsoft.Maui.Controls;
using UIKit;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormSwitchEditor : DataFormEditorBase<Switch, UISwitch> {
        public override bool ResolveLostFocusInside { get; }

        public DataFormSwitchEditor(DataFormView dataForm, DataFormItem dataFormItem) : base(dataForm, dataFormItem) {
        }

        protected override void HandleValueChangedCore() {
            base.HandleValueChangedCore();
            FocusChanged(NativeView, false);
        }
        protected override void OnFocusChanged(bool isFocused) {
        }
        protected override BindableProperty EditorValueProperty {
            get { return Switch.IsToggledProperty; }
        }
    }
}
