/*
 * Handles in-place cell editing, keeps unbound columns in step while a row is edited, maintains
 * total and group summaries, reorders rows by drag-and-drop, and builds filtering columns for the
 * filtering UI. OpenEditorCore leads to OpenInplaceEditor, which builds an EditRowViewModel, marks
 * the grid as editing and then asks GridView to open the native editor; on Android that request is
 * queued on the dispatcher. CloseEditorCore undoes this, and it puts the editing state back when
 * GridView refuses to close. The editing state (IsEditing, EditColumn, EditRowHandle, EditItem,
 * Editor) changes only through SetIsEditing, together with currentEditRowViewModel and
 * editorInitialValue. Drag-and-drop runs CanDragRow, then CanDropRow, then Drop, which calls
 * MoveRowCore; a group row chosen as the target is replaced by one of its child rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataGrid {
    public partial class DataGridView : View, IDataGrid, IAppearanceOwner, IGridDataProvider, ICellDataProvider, IFilteringUIFormOwner {
        /// <summary>
        /// Returns null when the data layer has no column info for fieldName. The column is fetched
        /// through getColumn each time a delegate runs, so the lambdas see the column as it is when
        /// they run, not when this method ran.
        /// </summary>
        FilteringColumn CreateFilteringColumn(string fieldName, Func<GridColumn> getColumn) {
            var colInfo = data.GetDataColumnInfo(fieldName);
            if(colInfo == null)
                return null;

            // Date-time rounding is fixed at true; the same delegate goes to FilteringColumn and
            // is read again in the unique-values lambda, so both use the same setting.
            Func<bool> getRoundDateTimeFilter = () => true;

            // The filter mode falls back to DataFilterMode.Default when getColumn returns null;
            // display text is built with InvalidRowHandle because the values are not tied to any
            // row.
            return new FilteringColumn(colInfo.Name, colInfo.Type, -1, getColumn()?.FilterMode ?? DataFilterMode.Default,
                true, 
                getRoundDateTimeFilter, x => GetDisplayOrValueText(x, InvalidRowHandle, getColumn()),
                () => FilterRestrictions.All(),
                () => null, async (filter, forceIsColumnFiltered, countsIncludeMode, throttleMode) => {
                    bool roundDateTime = getRoundDateTimeFilter();
                    // The completion source lets a CustomUniqueValues handler deliver values later
                    // through the callback. The IsCompleted check ignores every call after the
                    // first, since a second SetResult would throw. A payload that is not an object
                    // array becomes an empty set of values.
                    var tcs = new TaskCompletionSource<UniqueValues>();
                    var args = RaiseCustomUniqueValuesEvent(getColumn(), forceIsColumnFiltered, roundDateTime, FilteringContext.GetFilter(fieldName), valuesObject => {
                        if (!tcs.Task.IsCompleted) {
                            object[] values = valuesObject as object[] ?? Array.Empty<object>();
                            tcs.SetResult(UniqueValues.FromValues(values));
                        }

                    });
                    // With no handler marking the event handled, the data layer computes the
                    // values itself; it adds counts only for IncludeCounts and throttles only for
                    // FilterValuesThrottleMode.Throttle.
                    if (!args.Handled) {
                        return await data.GetUniqueColumnValuesWithCounts(colInfo.Name,
                            ColumnValuesArgumentsHelper.CreateColumnValuesArgs(colInfo.Name, FilteringContext, filter, forceIsColumnFiltered, roundDateTime),
                            countsIncludeMode == CountsIncludeMode.IncludeCounts,
                            throttleMode == FilterValuesThrottleMode.Throttle);
                    } else {
                        var valuesTask = args.GetUniqueValuesAsync();
                        // If the handler's task has already completed but holds no value, or its
                        // first value is AsyncServerModeDataController.NoValue, the values are
                        // expected through the callback, so the code waits on the completion
                        // source instead.
                        if (valuesTask.Status == TaskStatus.RanToCompletion && (!valuesTask.Result.HasValue || valuesTask.Result.Value.RightOrDefault()?.FirstOrDefault() == AsyncServerModeDataController.NoValue)) {
                            return await tcs.Task;
                        }
                        var result = await valuesTask;
                        // Match turns the left case into FromValuesAndCounts and the right case
                        // into FromValues; a null result becomes UniqueValues.Empty.
                        return result?.Match(UniqueValues.FromValuesAndCounts, UniqueValues.FromValues) ?? UniqueValues.Empty;
                    }
                }, () => getColumn() as IFilterFieldSettingsOwner,
                summaries => summaries.Select(x => (object)data.GetSummaryValue(colInfo.Name, x.SummaryType, ColumnValuesArgumentsHelper.GetColumnValuesArgs(x.Filter, true, true, true), x.IgnoreNulls)).ToArray(),
                () => null);
        }

        /// <summary>
        /// Wraps asyncCompleted into the event args so handlers can supply values after they
        /// return; the args are returned so the caller can read Handled and the handler's task.
        /// </summary>
        CustomUniqueValuesEventArgs RaiseCustomUniqueValuesEvent(GridColumn column, bool showAllValues, bool roundDateTime, CriteriaOperator columnFilter, Action<object> asyncCompleted) {
            var args = new CustomUniqueValuesEventArgs(column, showAllValues, roundDateTime, valuesObject => asyncCompleted(valuesObject), columnFilter);
            RaiseCustomUniqueValues(args);
            return args;
        }
        void RaiseCustomUniqueValues(CustomUniqueValuesEventArgs args) {
            CustomUniqueValues?.Invoke(this, args);
        }

        /// <summary>
        /// Does nothing while an editor is already open; the open editor must be closed first.
        /// </summary>
        void OpenEditorCore(int rowHandle, string fieldName) {
            if(!IsEditing) {
                OpenInplaceEditor(new CellIndex(rowHandle, fieldName));
            }
        }
        /// <summary>
        /// Returns true when nothing is being edited. Editing state is cleared before GridView is
        /// asked to close; if it refuses, the saved column, row handle, item and column editor are
        /// restored and false is returned. Cleanup follows only a successful close.
        /// </summary>
        bool CloseEditorCore(bool applyChanges) {
            if(!IsEditing) return true;
            // Saved before SetIsEditing resets them, so a refused close can put them back.
            var editColumn = EditColumn;
            var editRowHandle = EditRowHandle;
            var editItem = EditItem;
            SetIsEditing(false, null, InvalidRowHandle, null, null);
            if(GridView != null && !GridView.CloseInplaceEditor(applyChanges)) {
                SetIsEditing(true, editColumn, editRowHandle, editItem, editColumn.Editor);
                return false;
            }
            editColumn.Editor = null;
            InputHelper.HideKeyboardOnAndroid();
            RestoreCellValueIfNeeded(applyChanges, editColumn);
            // Must run before currentEditRowViewModel is nulled, because the unsubscribe reads
            // that field.
            UnsubscribeEditFormValuesChangeEvent();
            currentEditRowViewModel = null;
            // The data row edit begun in OpenInplaceEditor is ended here after every successful
            // close, whether changes were applied or discarded.
            data.EndCurrentRowEdit();
            return true;
        }
        /// <summary>
        /// When changes are discarded for a cell in the auto-filter row whose column has
        /// ImmediateUpdateAutoFilter set, AutoFilterValue is reset to the value captured when the
        /// editor opened. editorInitialValue is cleared in every case.
        /// </summary>
        void RestoreCellValueIfNeeded(bool applyChanges, GridColumn editColumn) {
            if(!applyChanges) {
                if(currentEditRowViewModel != null && currentEditRowViewModel.CellIndex.RowHandle == AutoFilterRowHandle && editColumn.ImmediateUpdateAutoFilter)
                    editColumn.AutoFilterValue = editorInitialValue;
            }
            editorInitialValue = null;
        }
        void OpenInplaceEditor(CellIndex cellIndex) {
            // Stops for an invalid index or when an EditorShowing handler returns false.
            if(cellIndex.Equals(CellIndex.InvalidIndex) || !RaiseEditorShowing(cellIndex.RowHandle, cellIndex.FieldName)) return;
            var column = GetColumnByCellIndex(cellIndex);
            // Read-only columns cannot be edited, except in the auto-filter row, where a filter
            // value may still be typed.
            if(column == null) return; if(column.ActualIsReadOnly && cellIndex.RowHandle != AutoFilterRowHandle) return;
            ScrollToColumn(column);
            ScrollToRow(cellIndex.RowHandle);
            var model = GetEditRowViewModel(cellIndex, true);
            // IsEditing is set before the native editor opens, so OpenEditorCore will not start a
            // second editor while the Android dispatch is pending.
            SetIsEditing(true, column, model.RowHandle, model.Item, null);
            this.currentEditRowViewModel = model;
            // Uses the column index carried by the CellIndex when it is non-negative; otherwise
            // the field name is searched among visible columns, which gives -1 if the column is
            // not visible.
            int visibleCellIndex = cellIndex.ColumnIndex >= 0 ? cellIndex.ColumnIndex : GetVisibleColumnIndex(cellIndex.FieldName);
            System.Action action = () => {
                // On success it listens for value changes, begins the data row edit, captures the
                // initial value for a later cancel, publishes the column's editor and raises
                // EditorShown. On failure every editing field is reset.
                if(GridView != null && GridView.OpenInplaceEditor(model, GetRowVisibleIndex(cellIndex.RowHandle), visibleCellIndex)) {
                    SubscribeEditFormValuesChangeEvent();
                    data.BeginRowEdit(cellIndex.RowHandle);
                    editorInitialValue = GetCellValue(cellIndex.RowHandle, column);
                    Editor = EditColumn?.Editor;
                    RaiseEditorShown(editorInitialValue);
                } else {
                    EditColumn.Editor = null;
                    SetIsEditing(false, null, InvalidRowHandle, null, null);
                    currentEditRowViewModel = null;
                }
            };
            // On Android the open is queued on the dispatcher and runs later; on other platforms
            // it runs at once.
            if(ON.Android) {
                Dispatcher.Dispatch(action);
            } else {
                action();
            }
        }
        /// <summary>
        /// Linear search by field name that returns the first matching visible position, or -1.
        /// </summary>
        int GetVisibleColumnIndex(string fieldName) {
            for(int i = 0; i < VisibleColumns.Count; i++) {
                if(fieldName == VisibleColumns[i].FieldName) return i;
            }
            return -1;
        }
        /// <summary>
        /// Same search, but by column reference instead of field name.
        /// </summary>
        int GetVisibleColumnIndex(GridColumn column) {
            for(int i = 0; i < VisibleColumns.Count; i++) {
                if(column == VisibleColumns[i]) return i;
            }
            return -1;
        }
        /// <summary>
        /// For the in-place editor only the item and row handle are filled in. For forms, each
        /// column whose value the data layer can supply gets its value copied, its error set to an
        /// empty string and its read-only flag recorded.
        /// </summary>
        internal EditRowViewModel GetEditRowViewModel(CellIndex cellIndex, bool inplaceEditor) {
            var editRowViewModel = new EditRowViewModel(this);
            editRowViewModel.CellIndex = cellIndex;
            if (!inplaceEditor) {
                foreach(var column in Columns) {
                    if(data.CanGetFieldValue(cellIndex.RowHandle, column.FieldName)) {
                        var val = data.GetCellValue(cellIndex.RowHandle, column.FieldName); editRowViewModel.Values[column.FieldName] = val;
                        editRowViewModel.Errors[column.FieldName] = string.Empty;
                        editRowViewModel.ColumnReadOnly[column.FieldName] = column.ActualIsReadOnly;
                    }
                }
            }
            editRowViewModel.Item = data.GetRow(cellIndex.RowHandle);
            editRowViewModel.RowHandle = cellIndex.RowHandle;
            return editRowViewModel;
        }
        void SubscribeEditFormValuesChangeEvent() {
            if(currentEditRowViewModel != null)
                currentEditRowViewModel.InternalValues.ValueChanged += OnValueChanged;
        }
        void UnsubscribeEditFormValuesChangeEvent() {
            if(currentEditRowViewModel != null)
                currentEditRowViewModel.InternalValues.ValueChanged -= OnValueChanged;
        }
        /// <summary>
        /// Recomputes unbound columns after a value changes in the edit model. The handler detaches
        /// itself while it writes, so any ValueChanged raised by those writes does not re-enter it,
        /// and the finally block re-attaches it even if a step throws.
        /// </summary>
        void OnValueChanged(object sender, ObservableDictionary<string, object>.ObservableDictionaryEventHandlerArgs e) {
            if(!IsEditing) return;
            if(!HasUnboundColumns) return;
            UnsubscribeEditFormValuesChangeEvent();
            try {
                string changedFieldName = e.Key;
                // Iterates over a snapshot of the keys, because the loop writes into Values.
                foreach(var name in new List<string>(currentEditRowViewModel.Values.Keys)) {
                    if(name == changedFieldName)
                        SyncUnboundValue(name);
                    else {
                        // Columns[name] may give null for a key that has no column; only unbound
                        // columns are recomputed.
                        var column = Columns[name];
                        if (column != null && column.IsUnbound) UpdateUnboundValue(name);
                    }
                }
            } finally {
                SubscribeEditFormValuesChangeEvent();
            }
        }
        /// <summary>
        /// Pushes the model's current value for the field through SetUnboundFieldValueIfNeeded;
        /// does nothing if the field is not in Values or if no row is being edited.
        /// </summary>
        void SyncUnboundValue(string fieldName) {
            if(!HasUnboundColumns || !IsEditing) return;
            object newValue = null;
            if(!currentEditRowViewModel.Values.TryGetValue(fieldName, out newValue)) return;
            SetUnboundFieldValueIfNeeded(currentEditRowViewModel, fieldName, newValue);
        }
        /// <summary>
        /// When the model holds the field, the value stays in the model and an empty error is
        /// returned; otherwise it is written to the data source, and that call's error text is
        /// returned. Called from SyncUnboundValue only after TryGetValue has succeeded, so that
        /// path always takes the model branch.
        /// </summary>
        string SetUnboundFieldValueIfNeeded(EditRowViewModel editRowViewModel, string fieldName, object value) {
            if(editRowViewModel.Values.ContainsKey(fieldName)) {
                editRowViewModel.Values[fieldName] = value;
                return string.Empty;
            }
            return data.SetCellValue(editRowViewModel.RowHandle, fieldName, value);
        }
        void UpdateUnboundValue(string fieldName) {
            if(!HasUnboundColumns || !IsEditing) return;
            var value = GetUnboundFieldValueIfNeeded(currentEditRowViewModel, fieldName);
            // Only assigns and calls Raise when the value differs by object.Equals, so an
            // unchanged value sends no notification.
            if(!object.Equals(value, currentEditRowViewModel.Values[fieldName])) {
                currentEditRowViewModel.Values[fieldName] = value;
                currentEditRowViewModel.Raise();
            }
        }
        /// <summary>
        /// Prefers the value held in the model and falls back to the data layer's cell value for
        /// fields the model does not hold.
        /// </summary>
        object GetUnboundFieldValueIfNeeded(EditRowViewModel editRowViewModel, string fieldName) {
            object value;
            if(editRowViewModel.Values.TryGetValue(fieldName, out value))
                return value;
            return data.GetCellValue(editRowViewModel.RowHandle, fieldName);
        }
        /// <summary>
        /// Writes only the fields listed in ChangedValues whose column is not read-only. Each error
        /// text from SetCellValue is stored in Errors under its field, and EndRowEdit runs even
        /// when some writes failed.
        /// </summary>
        internal void ApplyEditorResults(EditRowViewModel editRowViewModel) {
            foreach(var fieldName in editRowViewModel.Values.Keys) {
                if(editRowViewModel.ChangedValues.Contains(fieldName) && !Columns.GetColumnByFieldName(fieldName).ActualIsReadOnly) {
                    var value = editRowViewModel.Values[fieldName];
                    string error = data.SetCellValue(editRowViewModel.RowHandle, fieldName, value);
                    if(!string.IsNullOrEmpty(error)) {
                        editRowViewModel.Errors[fieldName] = error;
                    }
                }
            }
            data.EndRowEdit(editRowViewModel.RowHandle);
        }
        /// <summary>
        /// Sets all five editing properties together, so they never hold a mix of old and new
        /// values.
        /// </summary>
        void SetIsEditing(bool isEditing, GridColumn column, int rowHandle, object row, VisualElement editor) {
            IsEditing = isEditing;
            EditColumn = column;
            EditRowHandle = rowHandle;
            EditItem = row;
            Editor = editor;
        }

        /// <summary>
        /// In Auto mode the panel shows only when at least one total summary exists.
        /// </summary>
        internal bool IsTotalSummaryVisible {
            get {
                if(TotalSummaryVisibility == VisibilityState.Auto)
                    return TotalSummaries.Count > 0;
                return TotalSummaryVisibility == VisibilityState.Visible;
            }
        }
        /// <summary>
        /// Added summaries take the grid as parent and share its binding context so their bindings
        /// resolve; the removing handlers below detach the parent and the listener.
        /// </summary>
        void OnTotalSummaryItemsAdding(object sender, DXObservableCollectionChangedEventArgs<GridColumnSummary> e) {
            foreach(var item in e.Items) {
                item.Parent = this;
                item.BindingContext = this.BindingContext;
                item.PropertyChanged += OnTotalSummaryItemPropertyChanged;
            }
        }
        void OnTotalSummaryItemsRemoving(object sender, DXObservableCollectionChangedEventArgs<GridColumnSummary> e) {
            foreach(var item in e.Items) {
                item.Parent = null;
                item.PropertyChanged -= OnTotalSummaryItemPropertyChanged;
            }
        }
        void OnGroupSummaryItemsAdding(object sender, DXObservableCollectionChangedEventArgs<GridColumnSummary> e) {
            foreach(var item in e.Items) {
                item.Parent = this;
                item.BindingContext = this.BindingContext;
                item.PropertyChanged += OnGroupSummaryItemPropertyChanged;
            }
        }
        void OnGroupSummaryItemsRemoving(object sender, DXObservableCollectionChangedEventArgs<GridColumnSummary> e) {
            foreach(var item in e.Items) {
                item.Parent = null;
                item.PropertyChanged -= OnGroupSummaryItemPropertyChanged;
            }
        }

        void OnTotalSummariesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // True when the collection became empty or the change added every current item. Adding
            // two items to an empty collection gives NewItems 2 and Count 2, so true; adding one
            // item to two gives 1 against 3, so false. A removal has null NewItems and counts only
            // when it empties the collection.
            bool changedIsAdd = TotalSummaries.Count == 0 || e.NewItems?.Count == TotalSummaries.Count;
            UpdateTotalSummaries(changedIsAdd);
        }
        void OnGroupSummariesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            UpdateGroupSummaries();
        }
        void OnGroupSummaryItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Only a change of SummaryValue resets the group summaries and rebuilds the view.
            if(e.PropertyName == "SummaryValue") {
                UpdateGroupSummaries();
            }
        }
        void OnTotalSummaryItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            switch(e.PropertyName) {
                // These properties change the computed value, so the data summaries are reset;
                // DisplayFormat changes only the text, so the native view just redraws. All other
                // properties are ignored.
                case "Type":
                case "FieldName":
                case "IgnoreNullValues":
                    data.ResetTotalSummaries();
                    break;
                case "DisplayFormat":
                    UpdateTotalSummariesInNative();
                    break;
            }
        }
        internal void UpdateTotalSummariesInNative() {
            GridView?.UpdateTotalSummaries();
        }
        void UpdateGroupSummaries() {
            // Summaries are reset before the rebuild, so the rebuilt rows read fresh values.
            data.ResetGroupSummaries();
            GridView?.Rebuild();
        }
        internal void UpdateGroupSummaryValue(int rowHandle) {
            UpdateRow(rowHandle);
        }
        void UpdateTotalSummaryPanel() {
            GridView?.UpdateTotalSummaryPanel();
        }
        void UpdateTotalSummaries(bool updatePanel) {
            // When the panel is collapsed, even the data-side reset is skipped.
            if(TotalSummaryVisibility == VisibilityState.Collapsed) return;
            data.ResetTotalSummaries();
            // The panel layout is refreshed only in Auto mode, where its visibility depends on
            // whether any summaries exist.
            if(updatePanel && TotalSummaryVisibility == VisibilityState.Auto)
                GridView?.UpdateTotalSummaryPanel();
        }
        /// <summary>
        /// Produces one display string for each total summary on the column, formatted with the
        /// column's DisplayFormat; returns an empty list for a null column.
        /// </summary>
        List<string> GetTotalSummariesCollection(GridColumn column) {
            var list = new List<string>();
            if(column == null) return list;
            var summaries = GetTotalSummaryForColumn(column);
            if(summaries == null || summaries.Count == 0) return list;
            foreach(var item in summaries) {
                var dataSummary = item.GetDataSummary();
                list.Add(DisplayTextHelper.Instance.GetTotalSummaryString(column.DisplayFormat, dataSummary, dataSummary.GetSummaryValue()));
            }
            return list;
        }
        /// <summary>
        /// Returns an empty TotalSummaryData when no column sits at the visible index.
        /// </summary>
        internal TotalSummaryData GetTotalSummaryModel(int columnVisibleIndex) {
            var summaryData = new TotalSummaryData();
            GridColumn column = GetColumnByVisibleIndex(columnVisibleIndex);
            if(column == null) return summaryData;
            summaryData.Column = column;
            summaryData.Summary = GetTotalSummaryDisplayText(column);
            return summaryData;
        }
        List<GridColumnSummary> GetTotalSummaryForColumn(GridColumn column) {
            var list = new List<GridColumnSummary>();
            if(TotalSummaries == null || column == null) return list;
            string fieldName = column.FieldName;
            foreach (var summary in TotalSummaries) {
                if (summary.FieldName == fieldName) {
                    list.Add(summary);
                }
            }
            return list;
        }
        /// <summary>
        /// Pulls each summary's value from the data layer and stores it through the forced setter
        /// on the matching data summary.
        /// </summary>
        internal void UpdateTotalSummaryValues() {
            foreach(var totalSummary in this.TotalSummaries) {
                var dataSummary = totalSummary.GetDataSummary();
                object val = data.GetTotalSummaryValue(totalSummary);
                dataSummary.SetSummaryValueForce(val);
            }
        }

        /// <summary>
        /// Group rows can never be dragged; a DragRow handler can veto any other row.
        /// </summary>
        internal bool CanDragRow(int visibleIndex) {
            if(!AllowDragDropRows) return false;
            var rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            if(IsGroupRow(rowHandle)) return false;
            return RaiseDragRow(rowHandle);
        }

        /// <summary>
        /// After the sort and group checks, a group-row target is replaced by a child row before
        /// the DragRowOver handler decides.
        /// </summary>
        internal bool CanDropRow(int fromVisibleIndex, int visibleIndex) {
            if(!CanDropRowCore(fromVisibleIndex, visibleIndex)) return false;
            var fromRowHandle = GetRowHandleByVisibleIndex(fromVisibleIndex);
            var toRowHandle = CorrectDropRowHandle(fromVisibleIndex, visibleIndex, GetRowHandleByVisibleIndex(visibleIndex));
            return RaiseDragRowOver(fromRowHandle, toRowHandle);
        }
        /// <summary>
        /// A group-row target becomes a data row. When dragging downward (from before to), it
        /// becomes the group's first child; when dragging upward, it becomes the last child of the
        /// row handle just after it (toRowHandle + 1).
        /// </summary>
        int CorrectDropRowHandle(int fromVisibleIndex, int toVisibleIndex, int toRowHandle) {
            if(!IsGroupRow(toRowHandle)) return toRowHandle;
            if(fromVisibleIndex < toVisibleIndex) {
                return GetChildRowHandle(toRowHandle, 0);
            }
            var nextRowHandle = toRowHandle + 1;
            return GetChildRowHandle(nextRowHandle, GetChildRowCount(nextRowHandle) - 1);
        }

        bool CanDropRowCore(int fromVisibleIndex, int visibleIndex) {
            // When sorted rows cannot be reordered freely, a drop is allowed only between rows
            // with the same sort and group values.
            if(!AllowDragDropSortedRows) {
                if(data.IsSorted || data.IsGrouped) {
                    if(!HasRowsSameSortValues(fromVisibleIndex, visibleIndex)) return false;
                }
            }
            // Visible index 0 is rejected as a drop target whenever the data is grouped.
            if(data.IsGrouped && visibleIndex == 0) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares each sort or group value of the source row with the target row's value using
        /// Object.Equals. It is reached only when the data is sorted or grouped, so both
        /// dictionaries are non-null.
        /// </summary>
        bool HasRowsSameSortValues(int fromVisibleIndex, int visibleIndex) {
            var fromSortValues = GetSortColumnValues(GetRowHandleByVisibleIndex(fromVisibleIndex));
            var toSortValues = GetSortColumnValues(GetRowHandleByVisibleIndex(visibleIndex));
            foreach(var columnName in fromSortValues.Keys) {
                if(!Object.Equals(fromSortValues[columnName], toSortValues[columnName])) return false;
            }
            return true;
        }

        /// <summary>
        /// The DropRow and completion events receive the corrected target, while MoveRowCore gets
        /// the raw target handle and adjusts it itself. The completion event is raised even when no
        /// move happened, including a drop onto the same index.
        /// </summary>
        internal void Drop(int fromVisibleIndex, int visibleIndex) {
            var fromRowHandle = GetRowHandleByVisibleIndex(fromVisibleIndex);
            var toRowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            var toRowHandleCorrected = CorrectDropRowHandle(fromVisibleIndex, visibleIndex, toRowHandle);
            if(fromVisibleIndex != visibleIndex && RaiseDropRow(fromRowHandle, toRowHandleCorrected)) {
                MoveRowCore(fromRowHandle, toRowHandle);
            }
            RaiseCompleteRowDragDrop(fromRowHandle, toRowHandleCorrected);
        }

        /// <summary>
        /// With AllowDragDropSortedRows set, the moved row takes the sort and group values of the
        /// row at the target, so it stays at its new position; otherwise no values are passed.
        /// </summary>
        internal void MoveRowCore(int sourceRowHandle, int targetRowHandle) {
            var valuesTargetRowHandle = GetTargetValuesRowHandle(sourceRowHandle, targetRowHandle);
            var newValuesDictionary = AllowDragDropSortedRows ? GetSortColumnValues(valuesTargetRowHandle) : null;
            data.MoveRow(sourceRowHandle, targetRowHandle, newValuesDictionary);
        }
        /// <summary>
        /// For a group target, the group's first child is used. One is subtracted when the source
        /// handle is at or beyond that child: a first child of 10 and a source of 12 give 9.
        /// </summary>
        int GetTargetValuesRowHandle(int sourceRowHandle, int targetRowHandle) {
            if(!IsGroupRow(targetRowHandle)) return targetRowHandle;
            var groupFirstChildRowHandle = GetChildRowHandle(targetRowHandle, 0);
            if(sourceRowHandle >= groupFirstChildRowHandle) groupFirstChildRowHandle--;
            return groupFirstChildRowHandle;
        }
        /// <summary>
        /// Returns null when the data is neither sorted nor grouped. Otherwise the keys are the
        /// field of every column with a SortIndex other than -1, plus the group column.
        /// </summary>
        Dictionary<string, object> GetSortColumnValues(int rowHandle) {
            if(!data.IsSorted && !data.IsGrouped) return null;
            var dictionary = new Dictionary<string, object>();
            foreach(GridColumn column in Columns) {
                if(column.SortIndex != -1) {
                    dictionary[column.FieldName] = GetCellValue(rowHandle, column);
                }
            }
            if(GroupColumn != null) {
                dictionary[GroupColumn.FieldName] = GetCellValue(rowHandle, GroupColumn);
            }
            return dictionary;
        }

        public void ShowDetailForm(int rowHandle, bool animated = false) {
            crudHelper.ShowDetailForm(rowHandle, animated);
        }
        public void ShowDetailEditForm(int rowHandle, bool animated = false) {
            crudHelper.ShowDetailEditForm(rowHandle, animated);
        }
        public void ShowDetailNewItemForm(bool animated = false) {
            crudHelper.ShowDetailNewItemForm(animated);
        }
        /// <summary>
        /// Collects the row's unbound column values keyed by field name; TryAdd keeps the first
        /// value if two columns share a field name.
        /// </summary>
        ExpandoObject GetUnboundDataForRow(int rowHandle) {
            var result = new ExpandoObject();
            foreach (var column in Columns) {
                if(column.IsUnbound) {
                    result.TryAdd(column.FieldName, GetCellValue(rowHandle, column));
                }
            }
            return result;
        }

        #region IDataGrid
        /// <summary>
        /// The IDataGrid members below forward to the grid's own members, so the data layer reaches
        /// the grid only through this interface.
        /// </summary>
        ValidateItemEventArgs IDataGrid.RaiseValidateAndSave(object item, int sourceIndex, object context, DataChangeType dataChangeType, Action onForceUpdate) {
            return RaiseValidateAndSave(item, sourceIndex, context, dataChangeType, onForceUpdate);
        }
        void IDataGrid.ShowDetailEditForm(int rowHandle, bool animated, DetailFormOwner detailFormOwner, DetailFormViewModelBase parentViewModel) {
            crudHelper.ShowDetailEditForm(rowHandle, animated, detailFormOwner, parentViewModel);
        }

        CriteriaOperator IDataGrid.FilterCriteria { get => Filter.ActualFilterExpression; }
        bool IDataGrid.IsLoaded => IsInitialized;
        IEnumerable<IDataGrid.IGroupSummary> IDataGrid.GroupSummaries => GroupSummaries;
        IEnumerable<IDataGrid.ITotalSummary> IDataGrid.TotalSummaries => TotalSummaries;
        IDataGrid.IColumn IDataGrid.GroupColumn => GroupColumn;
        IEnumerable<IDataGrid.IColumn> IDataGrid.Columns => Columns;
        bool IDataGrid.HasUserFilter => HasUserFilter;
        void IDataGrid.CloseEditor(bool x) => CloseEditor(x);
        void IDataGrid.CloseEditorOnUpdateRows() => CloseEditorOnUpdateRows();
        IDataGrid.IColumn IDataGrid.GetColumnByFieldName(string fieldName) => Columns[fieldName];
        string IDataGrid.GetDisplayText(object value, int rowHandle, string fieldName) {
            return GetCellDisplayText(value, rowHandle, fieldName);
        }
        /// <summary>
        /// Always reports the grid as not locked.
        /// </summary>
        bool IDataGrid.IsLocked() {
            return false;
        }
        void IDataGrid.OnDataControllerSelectionChanged() {
            OnDataControllerSelectionChanged();
        }
        /// <summary>
        /// The localized Outlook-style group interval names are stored as one string separated by
        /// ';' and are split here into an array.
        /// </summary>
        string[] IDataGrid.GetOutlookLocalizedGroupIntervals() {
            return GridLocalizer.GetString(GridStringId.GridOutlookIntervals).Split(';');
        }

        void IDataGrid.RaiseCalculateCustomSummary(DevExpress.Data.CustomSummaryEventArgs e) {
            RaiseCustomSummary(e);
        }
        bool? IDataGrid.RaiseCustomColumnGroup(IDataGrid.IColumn column, int sourceIndex1, int sourceIndex2, object value1, object value2) {
            return RaiseCustomColumnGroup((GridColumn)column, sourceIndex1, sourceIndex2, value1, value2);
        }
        int? IDataGrid.RaiseCustomColumnSort(IDataGrid.IColumn column, int sourceIndex1, int sourceIndex2, object value1, object value2) {
            return RaiseCustomColumnSort((GridColumn)column, sourceIndex1, sourceIndex2, value1, value2);
        }
        bool IDataGrid.RaiseCustomRowFilter(int listSourceRow, bool fit) {
            // Looks up the row item by its source index so the CustomRowFilter handler receives
            // the item as well as the index.
            return RaiseCustomRowFilter(listSourceRow, GetRowItemBySourceIndex(listSourceRow), fit);
        }
        object IDataGrid.RaiseGetCustomUnboundColumnData(string fieldName, int sourceIndex, object value) {
            return RaiseGetCustomUnboundColumnData(fieldName, sourceIndex, value);
        }
        void IDataGrid.RaiseSetCustomUnboundColumnData(string fieldName, int sourceIndex, object value) {
            RaiseSetCustomUnboundColumnData(fieldName, sourceIndex, value);
        }
        #endregion
    }
}
