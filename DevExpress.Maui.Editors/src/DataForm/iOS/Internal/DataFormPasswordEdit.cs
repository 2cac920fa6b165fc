/*
 * Password editor wrapper that reuses the text editor base and exchanges values through the
 * control's Text property.
 */
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormPasswordEdit : DataFormTextEditBase<PasswordEdit> {
        public DataFormPasswordEdit(DataFormView dataForm, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem) {
        }
    }
}
