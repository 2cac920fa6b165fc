/*
 * Binds a MAUI CheckEdit to a native DXCheckEdit as a data form editor, using IsChecked as the
 * form value. Focus handling is changed: every value change reports a focus loss at once, and the
 * base reaction to focus changes is replaced with nothing.
 */
using Foundation;
using UIKit;

using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Editors;

using XamarinForms = Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormCheckBoxEditor : DataFormEditorBase<DevExpress.Maui.Editors.CheckEdit, DXCheckEdit> {
        public override bool ResolveLostFocusInside { get; } = false;

        public DataFormCheckBoxEditor(DataFormView dataForm, DataFormItem dataFormItem) : base(dataForm, dataFormItem) { }

        /// <summary>
        /// After the base value handling, FocusChanged is called with false for the native view, so
        /// each toggle is followed by a lost-focus notice even though no focus moved.
        /// </summary>
        protected override void HandleValueChangedCore() {
            base.HandleValueChangedCore();
            FocusChanged(NativeView, false);
        }

        /// <summary>
        /// Deliberately empty: focus changes cause no extra work for this editor.
        /// </summary>
        protected override void OnFocusChanged(bool isFocused) { }

        protected override XamarinForms.BindableProperty EditorValueProperty { get { return CheckEdit.IsCheckedProperty; } }
    }
}
