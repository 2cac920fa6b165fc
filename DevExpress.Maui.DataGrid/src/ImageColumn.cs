/*
 * Defines a read-only column for image cells that cannot be sorted, auto-filtered or grouped,
 * centers its content, and opens no editor.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using DevExpress.Utils;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid
{
    public class ImageColumn : GridColumn
    {
#pragma warning disable ApiDoc
        public ImageColumn()
        {
            // These constructor defaults turn off sorting, auto-filter and grouping; a caller can
            // still change them later.
            this.AllowSort = false;
            this.AllowAutoFilter = false;
            this.AllowGroup = DefaultBoolean.False;
            this.IsReadOnly = true;
        }
        protected override DataFilterCondition DefaultAutoFilterCondition
        {
            get
            {
                // When FilterMode is anything other than Value, the default condition is Equals;
                // only in Value mode does it stay Default.
                if (this.FilterMode != DataFilterMode.Value) return DataFilterCondition.Equals;
                return DataFilterCondition.Default;
            }
        }
        protected override TextAlignment GetDefaultHorizontalContentAlignment()
        {
            return TextAlignment.Center;
        }
        internal override void Accept(IGridColumnVisitor visitor) { visitor.Visit(this); }
        // Image cells are read-only: the column opens no editor, so the editor hooks do nothing.
        protected override VisualElement CreateEditorCore(bool isAutoRow) { return null; }
        protected override void SetupEditor(VisualElement editableView, bool isAutoRow) { }
        protected override void SubscribeEditor(VisualElement editableView, bool isAutoRow) { }
        internal override object GetEditValue(VisualElement editableView) { return null; }
        internal override void OnOpenEditableView(VisualElement editableView) { }
        internal override void UpdateEditableViewContent(VisualElement editableView, object value) { }
    }
}
