/*
 * Time editor wrapper over TimeEdit that chooses the bound property from the item's actual
 * property type.
 */
using System;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using DevExpress.iOS.Editors;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormTimeEditor : DataFormEditorBase<TimeEdit, DXTimeEdit> {
        public DataFormTimeEditor(DataFormView dataForm, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem) {
        }

        protected override BindableProperty EditorValueProperty {
            // A DateTime property binds Time; any other type, such as TimeSpan, binds TimeSpan.
            get { return Item.GetActualPropertyType() == typeof(DateTime) ? TimeEdit.TimeProperty : TimeEdit.TimeSpanProperty; }
        }
    }
}
