/*
 * Date editor wrapper that binds the item to a DateEdit through its Date property and exposes the
 * native DXDateEdit as the editor.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using DevExpress.iOS.Editors;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormDateEditor : DataFormEditorBase<DateEdit, DXDateEdit> {
        public DataFormDateEditor(DataFormView dataForm, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem) {
        }

        protected override BindableProperty EditorValueProperty { 
            get { return DateEdit.DateProperty; } 
        }
    }
}
