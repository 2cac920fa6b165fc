/*
 * Masked text editor variant that applies the given keyboard only when the control has no keyboard
 * of its own.
 */
using Foundation;
using UIKit;
using DevExpress.iOS.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormMaskedEdit : DataFormTextEdit {
        public DataFormMaskedEdit(DataFormView dataForm, Keyboard keyboard, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem) {
            if (XFEditor.Keyboard == null) {
                XFEditor.Keyboard = keyboard;
            }
        }
    }
}
