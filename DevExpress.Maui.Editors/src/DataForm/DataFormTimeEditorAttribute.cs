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
    public sealed class DataFormTimeEditorAttribute : DataFormTextEditorAttributeBase {
        public DataFormTimeEditorAttribute() : base(EditorType.Time) { }
        internal override DataFormItem CreateItem() => new DataFormTimeItem(this);
    }
}
