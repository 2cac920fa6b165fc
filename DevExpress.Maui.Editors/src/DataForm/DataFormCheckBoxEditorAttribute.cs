/*
 * Configures a checkbox editor for a data form property. Its two setters store the value and call
 * OnPropertySet, and CreateItem hands this attribute to a new DataFormCheckBoxItem.
 */
using System;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm.Internal;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Assigns an editor to a data form property; only members set in the usage are applied.
    /// </summary>
    public sealed class DataFormCheckBoxEditorAttribute : EditorDataTypeAttribute {
        /// <summary>
        /// Unlike the text-editor attributes, this one derives directly from
        /// EditorDataTypeAttribute and passes EditorType.Checkbox to its base.
        /// </summary>
        public DataFormCheckBoxEditorAttribute() : base(EditorType.Checkbox) { }
        bool allowIndeterminateInput;
        public bool AllowIndeterminateInput {
            get => allowIndeterminateInput;
            set { allowIndeterminateInput = value; OnPropertySet(); }
        }
        LayoutAlignment editorHorizontalAlignment;
        public LayoutAlignment EditorHorizontalAlignment {
            get => editorHorizontalAlignment;
            set { editorHorizontalAlignment = value; OnPropertySet(); }
        }
        internal override DataFormItem CreateItem() => new DataFormCheckBoxItem(this);
    }
}
