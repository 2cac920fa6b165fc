/*
 * Implements DataGridView's side of its internal grid, cell, filtering-form and appearance
 * interfaces. Most members turn a visible index into a row handle with GetRowHandleByVisibleIndex,
 * then read or write through the data controller held in `data`. Edits from the grid and cell
 * providers all go through SetCellValueWithValidation. It converts the value to the column type,
 * raises cell validation, stores the value, and writes the old value back when the save step
 * reports it invalid. Nested selection strategies keep SelectedRowHandle, SelectedItem, the
 * controller selection and the native focused row in step. MasterDetailHelper reads captions from
 * System.Data columns by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Microsoft.Maui.Controls;
using System;
using DevExpress.Data;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Platform;
using System.Reflection;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Utils;
using DevExpress.Utils.Helpers;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.DataGrid {
    public partial class DataGridView {
        void IDataGrid.RaiseValidationError(string ex) {
            RaiseValidationError(ex);
        }

        void IDataGrid.OnDataColumnsChanged() { OnDataColumnsChanged(); }
        void IDataGrid.UpdateHeaders() { UpdateHeaders(); }
        void IDataGrid.UpdateRow(int controllerRowHandle) { UpdateRow(controllerRowHandle); }
        void IDataGrid.UpdateRows() { UpdateRows(); }
        /// <summary>
        /// The rebuild variant runs the same UpdateRows call as UpdateRows itself; nothing is
        /// scheduled here.
        /// </summary>
        void IDataGrid.UpdateRowsOrScheduleRebuild() { UpdateRows(); }
        void IDataGrid.UpdateTotalSummariesInNative() { UpdateTotalSummariesInNative(); }
        void IDataGrid.UpdateTotalSummaryValues() { UpdateTotalSummaryValues(); }
        void IDataGrid.UpdateVisibleColumns(bool x) { UpdateVisibleColumns(); }
        void IDataGrid.OnListChanged(ListChangedEventArgs e) {
            // List changes are passed only to the filtering context here.
            FilteringContext.NotifyListChanged(e);
        }
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            // Any open editor is closed first. Swipe items then get the same theme flag, and the
            // native view is refreshed last.
            ForceCloseEditor();
            if (SwipeItems != null)
                foreach (GridSwipeItem swipeItem in SwipeItems)
                    (swipeItem as IAppearanceOwner).OnAppearanceChanged(isThemeChanged);
            (Handler as Internal.DataGridViewHandler)?.UpdateNativeView();
        }

        int IGridDataProvider.VisibleRowCount { get { return VisibleRowCount; } }

        Type IGridDataProvider.GetColumnType(string fieldName) {
            // An unknown field name falls through to typeof(object), and ConvertToColumnType then
            // accepts any value for it unchanged.
            GridColumn column = Columns[fieldName];
            // The object cast compares references only and bypasses any overloaded == on
            // GridColumn.
            if((object)column != null)
                return column.GetColumnDataType();
            return typeof(object);
        }

        bool IGridDataProvider.IsGroupRow(int visibleIndex) {
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            return IsGroupRow(rowHandle);
        }

        /// <summary>
        /// Reuses cachedData when one is given and creates one otherwise; an invalid handle returns
        /// null before anything is built. The summaries, their display text, the group value text,
        /// the caption and the format string are all gathered from the same group row handle.
        /// </summary>
        GroupRowData IGridDataProvider.GetGroupRowData(int visibleIndex, GroupRowData cachedData) {
            int groupRowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            if(groupRowHandle == DataGridView.InvalidRowHandle)
                return null;
            IReadOnlyList<DataSummary> summaries = data.GetGroupSummaries(groupRowHandle);
            bool expandedState = data.IsGroupCollapsed(groupRowHandle);
            string displayTextForSummaries = GetGroupSummariesDisplayText(groupRowHandle, summaries);
            string suffixText = GetGroupDisplayText(groupRowHandle, out var displayTextValue);
            string columnCaption = GroupColumn.ActualCaption;
            // A null or empty GroupCaptionDisplayFormat on the group column falls back to the
            // localized default format.
            string columnfilterDisplayFormat = string.IsNullOrEmpty(GroupColumn.GroupCaptionDisplayFormat) ? GridLocalizer.GetString(GridStringId.GroupCaptionDisplayFormat) : GroupColumn.GroupCaptionDisplayFormat;

            if(cachedData == null)
                cachedData = new GroupRowData(this);
            cachedData.Set(groupRowHandle, columnCaption, displayTextValue, suffixText, columnfilterDisplayFormat, displayTextForSummaries, expandedState, summaries, (GroupColumn as IDataGrid.IColumn).GroupInterval);
            return cachedData;
        }

        object IGridDataProvider.GetCellValue(string fieldName, int visibleIndex) {
            return GetCellValue(fieldName, visibleIndex);
        }

        string IGridDataProvider.GetCellDisplayText(string fieldName, int visibleIndex) {
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            return GetCellDisplayText(rowHandle, fieldName);
        }

        string IGridDataProvider.GetDisplayText(object value, string fieldName, int visibleIndex) {
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            return GetCellDisplayText(value, rowHandle, fieldName);
        }

        string IGridDataProvider.SetCellValue(string fieldName, int visibleIndex, object value) {
            return SetCellValueWithValidation(fieldName, visibleIndex, value);
        }

        string IGridDataProvider.GetCellErrorText(string fieldName, int visibleIndex) {
            return GetCellError(fieldName, visibleIndex);
        }

        bool IGridDataProvider.IsDataObjectSupportValidation() {
            // Only the row at handle 0 is inspected, so the first row's type decides validation
            // support for the whole source.
            var row = data.GetRow(0);
            return row is IDataErrorInfo;
        }

        string[] IGridDataProvider.GetTotalSummary(int columnVisibleIndex) {
            GridColumn column = GetColumnByVisibleIndex(columnVisibleIndex);
            // The column's total-summary texts are copied into a new array on each call.
            var summaries = GetTotalSummariesCollection(column);
            return summaries.ToArray();
        }

        object ICellDataProvider.GetValue(string fieldName, int visibleIndex) {
            return GetCellValue(fieldName, visibleIndex);
        }

        string ICellDataProvider.SetValue(string fieldName, int visibleIndex, object value) {
            return SetCellValueWithValidation(fieldName, visibleIndex, value);
        }

        string ICellDataProvider.GetError(string fieldName, int visibleIndex) {
            return GetCellError(fieldName, visibleIndex);
        }

        /// <summary>
        /// Error text comes only from rows that implement IDataErrorInfo, and only for bound
        /// columns; unbound columns and all other rows give null.
        /// </summary>
        internal string GetCellError(string fieldName, int visibleIndex) {
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            var row = data.GetRow(rowHandle);
            if(row is IDataErrorInfo) {
                var column = Columns[fieldName];
                var unboundType = column.UnboundType;
                if(unboundType != UnboundDataType.Bound)
                    return null;
                return (row as IDataErrorInfo)[fieldName];
            }
            return null;
        }

        private object GetCellValue(string fieldName, int visibleIndex) {
            var row = GetRowHandleByVisibleIndex(visibleIndex);
            var value = GetCellValue(row, fieldName);
            var column = Columns[fieldName];
            // For image columns a string value is turned into an image source by the converter;
            // any other value is returned unchanged.
            if(column is ImageColumn && value is string)
                value = imageSourceConverter.ConvertFromInvariantString((string)value);
            return value;
        }

        /// <summary>
        /// Returns null on success or when nothing changed, otherwise the error text. The same text
        /// is also raised through the validation-error event unless that event is locked.
        /// </summary>
        internal string SetCellValueWithValidation(string fieldName, int visibleIndex, object value) {
            DevExpress.Maui.Core.DataChangeType changeType = DevExpress.Maui.Core.DataChangeType.Edit;
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            // The auto-filter row holds no data: the value becomes the column's auto-filter value,
            // and no conversion or validation runs.
            if(rowHandle == AutoFilterRowHandle) {
                Columns[fieldName]?.ApplyAutoFilterValue(value, true);
                return null;
            }
            object convertedValue = null;
            var validationError = ConvertToColumnType(value, fieldName, ref convertedValue);
            if (string.IsNullOrEmpty(validationError)) {
                var itemObject = GetRowItem(rowHandle);
                object oldValue = GetCellValue(rowHandle, fieldName);
                // Equal values return at once, so a no-op edit raises neither cell validation nor
                // the validation-error event.
                if (object.Equals(oldValue, convertedValue))
                    return null;
                validationError = RaiseValidateCell(convertedValue, oldValue, itemObject, fieldName, rowHandle);
                if (string.IsNullOrEmpty(validationError)) {
                    validationError = SetCellValueCore(rowHandle, fieldName, convertedValue);
                    // After the value is stored, the row-level validate-and-save step runs. If it
                    // reports invalid, the old value is written back, and the result of that
                    // restore becomes the returned error.
                    if (!RaiseValidateAndSave(itemObject, GetRowSourceIndex(rowHandle),
                                              null, changeType, () => {
                                                  
                                              }).IsValid) {
                        validationError = SetCellValueCore(rowHandle, fieldName, oldValue);
                    }
                }
            }
            // The event is skipped while the locker is held, but the error text is still returned
            // to the caller.
            validationErrorLocker.DoIfNotLocked(() => {
                if (!string.IsNullOrEmpty(validationError))
                    RaiseValidationError(validationError);
            });
            return validationError;
        }

        string GetDisplayFormatByFieldName(string fieldName) {
            // Only visible columns are searched. The first match wins, and a miss gives an empty
            // string.
            foreach (var column in VisibleColumns)
                if(column.FieldName == fieldName)
                    return column.DisplayFormat;
            return string.Empty;
        }

        string GetCaptionByFieldName(string fieldName) {
            foreach (var column in VisibleColumns)
                if(column.FieldName == fieldName)
                    return column.Caption;
            return string.Empty;
        }

        /// <summary>
        /// Returns null on success with the result in convertedValue, or an error message. For
        /// example, the string "42" for an int? column is unwrapped to int, is not assignable, and
        /// Convert.ChangeType yields 42. The string "abc" throws, and its message is returned.
        /// </summary>
        string ConvertToColumnType(object value, string fieldName, ref object convertedValue) {
            try {
                Type type = (this as IGridDataProvider).GetColumnType(fieldName);
                // A nullable column type is unwrapped, so an int? column is matched against int.
                type = Nullable.GetUnderlyingType(type) ?? type;
                // A null value passes through unconverted whatever the column type, as does a
                // value already assignable to it.
                if(value == null || type.IsAssignableFrom(value.GetType().GetTypeInfo())) {
                    convertedValue = value;
                    return null;
                }
                else {
                    convertedValue = Convert.ChangeType(value, type);
                    return null;
                }
            }
            catch (Exception ex) {
                return ExceptionValidationMessageHelper.GetMessage(ex);
            }
        }

#region IFilteringUIFormOwner
        /// <summary>
        /// Hands the grid's own filtering settings, context, navigation and appearance to the
        /// filtering UI form.
        /// </summary>
        BindableObject IFilteringUIFormOwner.DataControl { get { return this; } }
        PickerShowMode IFilteringUIFormOwner.PickerShowMode { get { return this.FilteringUIShowMode; } }
        FilteringUIContext IFilteringUIFormOwner.FilteringContext { get { return this.FilteringContext; } }
        DataTemplate IFilteringUIFormOwner.FilteringUITemplate { get { return this.FilteringUITemplate; } }
        INavigation IFilteringUIFormOwner.Navigation { get { return Navigation; } }
        object IFilteringUIFormOwner.BindingContext { get { return BindingContext; } }
        DevExpress.Maui.Core.Internal.IPickerContainerActualAppearance IFilteringUIFormOwner.ActualAppearance { get { return ActualAppearance; } }
        bool IFilteringUIFormOwner.RaiseFilteringUIFormShowing(FilteringUIFormViewModel viewModel) { return this.RaiseFilteringUIFormShowing(viewModel); }
#endregion

#region master-detail
        static class MasterDetailHelper {
            /// <summary>
            /// Reflection handles are resolved on first use and cached for later calls.
            /// </summary>
            static FieldInfo columnField;
            static Type dataColumnPropertyDescriptorType;
            static Type DataColumnPropertyDescriptorType {
                get {
                    if(dataColumnPropertyDescriptorType == null)
                        dataColumnPropertyDescriptorType = typeof(System.Data.DataColumn).Assembly.GetType("System.Data.DataColumnPropertyDescriptor");
                    return dataColumnPropertyDescriptorType;
                }
            }
            /// <summary>
            /// Returns the DataColumn caption only for descriptors of System.Data's
            /// DataColumnPropertyDescriptor type. The underlying column is read from a private
            /// field found by reflection. Any other descriptor, a field that cannot be found, or a
            /// caption left at its default gives null.
            /// </summary>
            public static string GetCaption(DataColumnInfo columnInfo) {
                PropertyDescriptor descriptor = columnInfo.PropertyDescriptor;
                if(descriptor.GetType() == DataColumnPropertyDescriptorType) {
                    System.Data.DataColumn column = null;
                    if(columnField == null)
                        columnField = NativeField.Ensure(DataColumnPropertyDescriptorType, "column", "Column");
                    if(columnField != null)
                        column = columnField.GetValue(descriptor) as System.Data.DataColumn;
                    if(column != null) {
                        PropertyDescriptor captionPropertyDescriptor = TypeDescriptor.GetProperties(column)["Caption"];
                        // A Caption that reports it needs no serialization is still at its
                        // default, which DataColumn takes from the column name. Null is returned
                        // instead of that default.
                        if(captionPropertyDescriptor != null && !captionPropertyDescriptor.ShouldSerializeValue(column))
                            return null;
                        return column.Caption;
                    }
                }
                return null;
            }
        }
#endregion

        /// <summary>
        /// Each strategy decides how the grid reacts when SelectedItem or SelectedRowHandle
        /// changes, and how a reset or a requested handle is applied.
        /// </summary>
        abstract class SelectionStrategyBase {
            protected DataGridView DataGridView { get; set; }
            
            public SelectionStrategyBase(DataGridView dataGridView) {
                this.DataGridView = dataGridView;
            }
            public abstract void OnSelectedItemChanged(object newValue);
            public abstract void OnSelectedRowHandleChanged(int newValue);
            public abstract void SetSelectedRowHandle(int rowHandle);
            public abstract void ResetSelection();
        }

        class SelectionStrategySingle : SelectionStrategyBase {
            public SelectionStrategySingle(DataGridView dataGridView) : base(dataGridView) {
            }

            public override void OnSelectedItemChanged(object newValue) {
                if(!DataGridView.IsInitialized)
                    return;
                // Clearing the item while the auto-filter row is selected only keeps SelectedItem
                // null; no row lookup happens.
                if(newValue == null && DataGridView.SelectedRowHandle == DataGridView.AutoFilterRowHandle) {
                    DataGridView.SelectedItem = null;
                    return;
                }
                // When SelectedItem already equals the item at the selected handle, the two are in
                // step and no lookup is done.
                if(DataGridView.SelectedItem != null && DataGridView.SelectedItem == DataGridView.GetRowItem(DataGridView.SelectedRowHandle))
                    return;
                // An item that FindRowHandle cannot map gives InvalidRowHandle, and SelectedItem
                // is then cleared to match.
                DataGridView.SelectedRowHandle = DataGridView.FindRowHandle(newValue);
                if(DataGridView.SelectedRowHandle == DataGridView.InvalidRowHandle)
                    DataGridView.SelectedItem = null;
            }

            /// <summary>
            /// Updates the controller selection first, then SelectedItem. SelectionChanged is
            /// raised only when the source index differs from the stored one, so a new handle
            /// pointing at the same source row raises no event. Native focus follows last.
            /// </summary>
            public override void OnSelectedRowHandleChanged(int newValue) {
                if(!DataGridView.IsInitialized)
                    return;
                DataGridView.data.SelectedRowHandle = newValue;
                DataGridView.UpdateSelectedItem();
                int prevSelectedSourceIndex = DataGridView.selectedRowSourceIndex;
                int newSelectedSourceIndex = DataGridView.GetRowSourceIndex(newValue);
                if(newSelectedSourceIndex != prevSelectedSourceIndex) {
                    DataGridView.selectedRowSourceIndex = newSelectedSourceIndex;
                    DataGridView.RaiseSelectionChanged();
                }
                DataGridView.GridView?.SetFocusedRowIndex(DataGridView.GetRowVisibleIndex(newValue));
            }
            
            public override void SetSelectedRowHandle(int rowHandle) {
                DataGridView.SelectedRowHandle = rowHandle;
            }

            /// <summary>
            /// With rows present, the target handle is 0 when AllowInitiallySelectedRow is set and
            /// InvalidRowHandle otherwise. If the handle already equals the target, only
            /// SelectedItem is refreshed; an empty grid always goes to InvalidRowHandle.
            /// </summary>
            public override void ResetSelection() {
                if(!DataGridView.IsInitialized)
                    return;
                DataGridView.data.ResetSelection();
                if(DataGridView.VisibleRowCount > 0) {
                    int initialValue = DataGridView.AllowInitiallySelectedRow ? 0 : DataGridView.InvalidRowHandle;
                    if(DataGridView.SelectedRowHandle == initialValue) {
                        DataGridView.UpdateSelectedItem();
                        return;
                    }
                    DataGridView.SelectedRowHandle = initialValue;
                } else
                    DataGridView.SelectedRowHandle = DataGridView.InvalidRowHandle;
            }
        }

        class SelectionStrategyNone : SelectionStrategyBase {
            /// <summary>
            /// Creating this strategy clears the selection at once, raises SelectionChanged and
            /// removes native focus. After that, any new item or handle is reset straight away.
            /// </summary>
            public SelectionStrategyNone(DataGridView dataGridView) : base(dataGridView) {
                DataGridView.SelectedRowHandle = DataGridView.InvalidRowHandle;
                DataGridView.SelectedItem = null;
                DataGridView.RaiseSelectionChanged();
                DataGridView.GridView?.SetFocusedRowIndex(DataGridView.InvalidRowHandle);
            }

            public override void OnSelectedItemChanged(object newValue) {
                DataGridView.SelectedItem = null;
            }

            public override void OnSelectedRowHandleChanged(int newValue) {
                DataGridView.SelectedRowHandle = DataGridView.InvalidRowHandle;
            }

            public override void SetSelectedRowHandle(int rowHandle) {
                //nothing
            }

            public override void ResetSelection() {
                DataGridView.data.ResetSelection();
            }
        }
    }
}
