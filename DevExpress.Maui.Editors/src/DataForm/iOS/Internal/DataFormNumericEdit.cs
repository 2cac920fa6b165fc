/*
 * Numeric editor wrapper over NumericEdit's Value property. It resolves lost focus inside the
 * editor and reads the item's value as a decimal.
 */
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm;
using Microsoft.Maui.Controls;
using DevExpress.iOS.Editors;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormNumericEdit : DataFormEditorBase<NumericEdit, DXNumericEdit> {
        public override bool ResolveLostFocusInside { get { return true; } }

        public DataFormNumericEdit(DataFormView dataForm, DataFormItem dataFormItem) : base(dataForm, dataFormItem) {
        }
        protected override BindableProperty EditorValueProperty {
            get { return NumericEdit.ValueProperty; }
        }
        /// <summary>
        /// Item values are ignored while the editor is active, so a refresh cannot overwrite a
        /// number the user is typing.
        /// </summary>
        protected override void SetEditorValue(object value) {
            if (IsActive)
                return;
            base.SetEditorValue(value);
        }
        public override void UpdateValue() {
            var value = (Item as DataFormNumericItem).GetDecimalValue();
            SetEditorValue(value);
        }
    }
}
