/*
 * Binds a MAUI AutoCompleteEdit to a native DXAutocompleteEdit as a data form editor, using the
 * editor's Text property as the value the form reads and writes, and releases the native view when
 * it is disposed.
 */
using XamarinForms = Microsoft.Maui.Controls;
using UIKit;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Core.iOS.Internal;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormAutoCompleteEdit : DataFormEditorBase<DevExpress.Maui.Editors.AutoCompleteEdit, DXAutocompleteEdit> {
        public override bool ResolveLostFocusInside { get; } = true;
        public DataFormAutoCompleteEdit(DataFormView dataForm, DataFormItem dataFormItem) : base(dataForm, dataFormItem) { }

        protected override XamarinForms.BindableProperty EditorValueProperty { get { return AutoCompleteEditBase.TextProperty; } }

        /// <summary>
        /// Base disposal runs first, then the native view is disposed; the null-conditional skips
        /// that step when no native view was ever created.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            NativeView?.Dispose();
        }
    }
}
