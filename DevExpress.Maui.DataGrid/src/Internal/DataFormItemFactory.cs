/*
 * Builds the data form editor item for one grid column of one row through visitor double dispatch.
 * CreateDataFormItem clears result and calls column.Accept, which calls back into the Visit
 * overload for that column type; that overload builds an item and stores it in result.
 * CreateDataFormItem then sets the label and field name. The constructor fixes rowHandle and
 * dataGridView, which the image and template cases use to read the row. Combo box and picker
 * columns register their values with the shared provider rather than on the item.
 */
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using DataForm = DevExpress.Maui.DataForm;

namespace DevExpress.Maui.DataGrid.Internal {
    class DataFormItemFactory : IGridColumnVisitor {
        /// <summary>
        /// Holds the item built by the last Visit call. It is reset before each visit so that a
        /// column whose visit sets nothing returns null rather than the previous column's item.
        /// </summary>
        DataForm.DataFormItem result;
        int rowHandle;
        DataFormComboBoxDataProvider dataFormComboBoxDataProvider;
        DataGridView dataGridView;

        public DataFormItemFactory(DataFormComboBoxDataProvider dataFormComboBoxDataProvider, int rowHandle, DataGridView dataGridView) {
            this.rowHandle = rowHandle;
            this.dataFormComboBoxDataProvider = dataFormComboBoxDataProvider;
            this.dataGridView = dataGridView;
        }
        /// <summary>
        /// The label uses EditFormCaption unless it is null or empty, in which case ActualCaption
        /// is used. For example, an EditFormCaption of "" with an ActualCaption of "Price" labels
        /// the item "Price". A null result gets neither label nor field name.
        /// </summary>
        public DataForm.DataFormItem CreateDataFormItem(GridColumn column) {
            this.result = null;
            column.Accept(this);
            if (result != null) {
                result.LabelText = string.IsNullOrEmpty(column.EditFormCaption) ? column.ActualCaption : column.EditFormCaption;
                result.FieldName = column.FieldName;
            }
            return result;
        }
        void IGridColumnVisitor.Visit(AutoCompleteColumn column) {
            var item = new DataForm.DataFormAutoCompleteItem() {
                DisplayMember = column.DisplayMember,
                NoResultsFoundText = column.NoResultsFoundText,
                LoadingProgressMode = column.LoadingProgressMode,
                ItemsSourceProvider = column.ItemsSourceProvider,
                IsReadOnly = column.IsReadOnly,
                SubmitIconVisibility = column.SubmitIconVisibility
            };
            // The lambda captures the column and the inner editor. Text changes typed in the form
            // therefore reach the column's own TextChanged handling, together with the change
            // reason.
            var innerEditor = (AutoCompleteEdit)item.InnerEditor;
            innerEditor.TextChanged += (s, e) => {
                column.RaiseTextChanged(innerEditor, e.Reason);
            };
            result = item;
        }
        void IGridColumnVisitor.Visit(CheckBoxColumn column) {
            result = new DataForm.DataFormCheckBoxItem() {
                AllowIndeterminateInput = column.AllowIndeterminateInput
            };
        }

        void IGridColumnVisitor.Visit(ComboBoxColumn column) {
            result = new DataForm.DataFormComboBoxItem() {
                DisplayMember = column.DisplayMember,
                ValueMember = column.ValueMember,
                IsReadOnly = column.IsReadOnly,
            };
            // The item list is handed to the shared provider under the column's field name and is
            // not set on the item.
            dataFormComboBoxDataProvider.SetSource(column.FieldName, column.ActualValues);
        }
        void IGridColumnVisitor.Visit(DateColumn column) {
            var item = new DataForm.DataFormDateItem() {
                IsReadOnly = column.IsReadOnly,
                UseNativePicker = column.UseNativePicker,
                PickerActiveViewType = column.PickerActiveViewType,
                PickerDisplayDate = column.PickerDisplayDate,
                PickerFirstDayOfWeek = column.PickerFirstDayOfWeek,
                PickerShowTrailingDays = column.PickerShowTrailingDays,
                PickerButtonAreaTemplate = column.PickerButtonAreaTemplate,
                PickerClearButtonVisible = column.PickerClearButtonVisible,
            };
            // Routes the picker's appearance and disable-date events to the column's handlers, so
            // cell customizations made for the grid column also apply in the form.
            item.PickerCustomDayCellAppearance += column.OnPickerCustomDayCellAppearance;
            item.PickerCustomDayOfWeekCellAppearance += column.OnPickerCustomDayOfWeekCellAppearance;
            item.PickerCustomMonthCellAppearance += column.OnPickerCustomMonthCellAppearance;
            item.PickerCustomYearCellAppearance += column.OnPickerCustomYearCellAppearance;
            item.PickerDisableDate += column.OnPickerDisableDate;
            result = item;
        }
        void IGridColumnVisitor.Visit(ImageColumn column) {
            result = new DataForm.DataFormCustomItem() {
                EditorView = new Image() {
                    Source = dataGridView.GetCellValue(rowHandle, column.FieldName) as ImageSource
                }
            };
        }
        void IGridColumnVisitor.Visit(NumberColumn column) {
            result = new DataForm.DataFormNumericItem() {
                IsReadOnly = column.IsReadOnly
            };
        }
        void IGridColumnVisitor.Visit(PickerColumn column) {
            result = new DataForm.DataFormComboBoxItem() {
                DisplayMember = column.DisplayMember,
                ValueMember = column.ValueMember,
                IsReadOnly = column.IsReadOnly,
            };
            // Picker columns reuse the combo box item, and their values are registered in the same
            // way as for ComboBoxColumn.
            dataFormComboBoxDataProvider.SetSource(column.FieldName, column.ActualValues);
        }
        void IGridColumnVisitor.Visit(TemplateColumn column) {
            CellData cellData = GetCellData(column.FieldName);
            // The selector receives a fresh CellData for this row. It gets the grid view as its
            // container.
            DataTemplate template = column.EditTemplate.SelectTemplate(cellData, dataGridView);
            if (template != null) {
                View editorView = template.CreateContent() as View;
                editorView.BindingContext = cellData;
                DataForm.DataFormCustomItem item = new DataForm.DataFormCustomItem() {
                    EditorView = editorView
                };
                // A two-way binding of EditorValue to cellData.Value keeps the custom view and the
                // form's value in step in both directions.
                Binding binding = new Binding("Value", BindingMode.TwoWay) { Source = cellData };
                item.SetBinding(DevExpress.Maui.DataForm.DataFormCustomItem.EditorValueProperty, binding);
                result = item;
            } else {
                // When the selector returns no template, the field falls back to a multiline text
                // editor.
                result = new DataForm.DataFormMultilineItem() {
                    IsReadOnly = column.IsReadOnly
                };
            }
        }
        void IGridColumnVisitor.Visit(TextColumn column) {
            result = new DataForm.DataFormMaskedItem() {
                Mask = column.Mask,
                IsReadOnly = column.IsReadOnly
            };
        }
        void IGridColumnVisitor.Visit(MultilineTextColumn column) {
            result = new DataForm.DataFormMultilineItem() {
                IsReadOnly = column.IsReadOnly
            };
        }
        void IGridColumnVisitor.Visit(TimeColumn column) {
            result = new DataForm.DataFormTimeItem() {
                IsReadOnly = column.IsReadOnly
            };
        }
        /// <summary>
        /// IsValueChanged starts false, and Item is the row object at rowHandle, so a template sees
        /// the row as unedited.
        /// </summary>
        CellData GetCellData(string fieldName) {
            return new CellData() {
                Index = new CellIndex(rowHandle, fieldName),
                Item = dataGridView.GetRowItem(rowHandle),
                IsValueChanged = false
            };
        }
    }
}
