/*
 * Plain single-line text editor wrapper over TextEdit, exchanging values through its Text
 * property.
 */
using CoreGraphics;
using DevExpress.Maui.Editors;
using DevExpress.iOS.Editors;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormTextEdit : DataFormTextEditBase<TextEdit> {
        public DataFormTextEdit(DataFormView dataForm, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem) {
        }
    }
}
