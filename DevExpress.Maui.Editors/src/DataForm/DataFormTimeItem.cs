/*
 * A data-form item that edits a time value in a TimeEdit, reports EditorType.Time, and uses
 * TimeSpan as its default property type.
 */
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using System;
namespace DevExpress.Maui.DataForm {
    public class DataFormTimeItem : DataFormTextItemBase {
        internal static void Init() { }
        internal override EditorType EditorType => EditorType.Time;
        public DataFormTimeItem() : base() { }
        internal DataFormTimeItem(DataFormTimeEditorAttribute editorAttribute)
            : base(editorAttribute) {
        }
        internal override Type GetDefaultPropertyType() {
            return typeof(TimeSpan);
        }
        /// <summary>
        /// Sealed, so derived classes always get a TimeEdit.
        /// </summary>
        private protected sealed override VisualElement CreateEditor() {
            return new TimeEdit();
        }
    }
}
