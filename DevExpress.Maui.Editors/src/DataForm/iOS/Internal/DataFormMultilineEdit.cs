/*
 * Multiline text editor wrapper; each reported value change also requests a native relayout so the
 * row height follows the text.
 */
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormMultilineEdit : DataFormTextEditBase<MultilineEdit> {
        public DataFormMultilineEdit(DataFormView dataForm, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem) {
        }

        protected override void HandleValueChangedCore() {
            base.HandleValueChangedCore();
            InvalidateNativeLayout(); // update editor height
        }
    }
}
