/*
 * Keeps older DataGridView members working by forwarding them to their replacements, and raises
 * the grid's events through argument objects the grid keeps and reuses. Old properties and methods
 * call the newer member directly. Old events either pass handlers straight to the new event or, on
 * first subscription, add one adapter to the new event that converts the arguments, calls the old
 * handlers and copies their result back. Each Raise helper returns early when nothing is
 * subscribed, then fills an argument object, invokes the event and reads the handler's result.
 * Several of them clear the shared object in a finally block so it holds no row data between
 * calls.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.DataGrid;
public partial class DataGridView : View, IDataGrid, IAppearanceOwner, IGridDataProvider, ICellDataProvider, IFilteringUIFormOwner {
    /// <summary>
    /// Passing true to Obsolete makes any compiled use of this property an error; code that still
    /// reaches it, such as through reflection, gets NotSupportedException.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use VisibleRowCount instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
    public int RowCount { get { throw new NotSupportedException(); } }
    /// <summary>
    /// Has no storage of its own: reads and writes go straight to AutoExpandAllGroups, so both
    /// names always show the same value.
    /// </summary>
    [Obsolete("Use AutoExpandAllGroups instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool GroupsInitiallyExpanded { get { return AutoExpandAllGroups; } set { AutoExpandAllGroups = value; } }
    [Obsolete("This property is not used anymore. The view is now updated asynchronously through Dispatcher. So, you can safely remove this property from your code. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsUpdateLocked { get; set; }
    /// <summary>
    /// This method and every obsolete method below it in this file pass their arguments unchanged
    /// to the newer method and return its result.
    /// </summary>
    [Obsolete("Use GetRowItem instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public object GetItem(int itemHandle) => GetRowItem(itemHandle);
    [Obsolete("Use GetRowItemBySourceIndex instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public object GetItemBySourceIndex(int sourceItemIndex) => GetRowItemBySourceIndex(sourceItemIndex);
    [Obsolete("Use GetRowVisibleIndex instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int GetVisibleIndexByRowHandle(int rowHandle) => GetRowVisibleIndex(rowHandle);
    [Obsolete("Use GetRowSourceIndex instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int GetSourceRowIndex(int rowHandle) => GetRowSourceIndex(rowHandle);
    [Obsolete("Use FindRowHandle instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int FindRowByValue(string fieldName, object value) => FindRowHandle(fieldName, value);
    [Obsolete("Use FindRowHandle instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int FindRowByItem(object item) => FindRowHandle(item);
    [Obsolete("Use FindRowHandle instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int FindRow(Predicate<object> predicate) => FindRowHandle(predicate);
    [Obsolete("Use MoveRow instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void MoveItem(int fromRowHandle, int toRowHandle, Action? completion = null) => MoveRow(fromRowHandle, toRowHandle, completion);
    [Obsolete("Use GetGroupDisplayText instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public string GetGroupDisplayValue(int groupRowHandle) => GetGroupDisplayText(groupRowHandle);
    #region events
    /// <summary>
    /// Old handlers are kept in a separate private delegate, and a single adapter on
    /// CustomUnboundData forwards calls to them.
    /// </summary>
    [Obsolete("Use CustomUnboundData instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler<GridColumnDataEventArgs> CustomUnboundColumnData {
        add {
            // The flag makes sure the adapter is added to CustomUnboundData only once. Without it,
            // every new subscription would add another adapter, and each old handler would run
            // once per adapter.
            if(!useCustomUnboundColumnData) {
                useCustomUnboundColumnData = true;
                CustomUnboundData += (s, e) => {
                    // The old arguments use a row handle, so the source index from the new event
                    // is converted with GetRowHandle before the old handlers run.
                    GridColumnDataEventArgs args = new GridColumnDataEventArgs(e.Column, e.Item, GetRowHandle(e.SourceIndex), e.Value, e.IsGetData);
                    customUnboundColumnData?.Invoke(s, args);
                    // The value is copied back so that a value set by an old handler reaches the
                    // grid through the new event.
                    e.Value = args.Value;
                };
            }
            customUnboundColumnData += value;
        }
        // Removing a handler leaves the adapter attached. With no old handlers left, the
        // null-conditional invoke does nothing, and the value copied back is the one the adapter
        // passed in.
        remove { customUnboundColumnData -= value; }
    }
    [Obsolete("Use CustomCellDisplayText instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler<CustomizeCellDisplayTextEventArgs> CustomizeCellDisplayText {
        add {
            if(!useCustomizeCellDisplayText) {
                useCustomizeCellDisplayText = true;
                CustomCellDisplayText += (s, e) => {
                    // The old arguments find a cell by a CellIndex made from the row handle and
                    // the column's field name.
                    CustomizeCellDisplayTextEventArgs args = new CustomizeCellDisplayTextEventArgs() { DisplayText = e.DisplayText, Value = e.Value, Index = new CellIndex(e.RowHandle, e.Column.FieldName) };
                    customizeCellDisplayText?.Invoke(s, args);
                    e.DisplayText = args.DisplayText;
                };
            }
            customizeCellDisplayText += value;
        }
        remove { customizeCellDisplayText -= value; }
    }
    [Obsolete("Use CustomSummary instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler<CustomSummaryEventArgs> CalculateCustomSummary {
        // Both events use the same argument type, so handlers are added to and removed from
        // CustomSummary directly, with no adapter.
        add { CustomSummary += value; }
        remove { CustomSummary -= value; }
    }
    [Obsolete("Use EditorShowing instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler<ShowingEditorEventArgs> ShowingEditor {
        add {
            if(!useShowingEditor) {
                useShowingEditor = true;
                EditorShowing += (s, e) => {
                    ShowingEditorEventArgs args = new ShowingEditorEventArgs(e.RowHandle, e.FieldName, e.Item);
                    showingEditor?.Invoke(s, args);
                    // Cancel is copied back so that an old handler can still stop the editor from
                    // opening.
                    e.Cancel = args.Cancel;
                };
            }
            showingEditor += value;
        }
        remove { showingEditor -= value; }
    }
    #endregion

    /// <summary>
    /// Returns null when nothing is subscribed; otherwise returns whatever ErrorContent the
    /// handlers left. The finally block clears the shared arguments even if a handler throws.
    /// </summary>
    string RaiseValidateCell(object value, object oldValue, object rowItem, string fieldName, int rowHandle) {
        if(ValidateCell == null) return null;
        try {
            ValidateCellEventArgs.Set(value, oldValue, rowItem, fieldName, rowHandle);
            ValidateCell(this, ValidateCellEventArgs);
            return ValidateCellEventArgs.ErrorContent;
        } finally {
            ValidateCellEventArgs.Clear();
        }
    }
    /// <summary>
    /// These shared arguments are not cleared after the call, so they keep the last error content
    /// until the next Set.
    /// </summary>
    void RaiseValidationError(string errorContent) {
        if(ValidationError == null) return;
        ValidationErrorEventArgs.Set(errorContent);
        ValidationError(this, ValidationErrorEventArgs);
    }
    /// <summary>
    /// Returns true when nothing is subscribed, meaning the editor may open. The row item is looked
    /// up before the event so handlers receive it.
    /// </summary>
    bool RaiseEditorShowing(int rowHandle, string fieldName) {
        if(EditorShowing == null) return true;
        try {
            object item = GetRowItem(rowHandle);
            EditorShowingEventArgs.Set(rowHandle, fieldName, item);
            EditorShowing(this, EditorShowingEventArgs);
            return !EditorShowingEventArgs.Cancel;
        } finally {
            EditorShowingEventArgs.Clear();
        }
    }
    internal void RaiseEditorShown(object? value) {
        // Raised only when there are subscribers and an editor is open. EditColumn and EditItem
        // are expected to be set whenever Editor is set.
        if(EditorShown == null || Editor == null) return;
        try {
            EditorShownEventArgs.Set(Editor, EditRowHandle, EditColumn!.FieldName, EditItem!, value);
            EditorShown(this, EditorShownEventArgs);
        } finally {
            EditorShownEventArgs.Clear();
        }
    }
    /// <summary>
    /// Turns the visible column position into its GridColumn and then uses the overload below.
    /// </summary>
    internal CustomCellAppearanceEventArgs? RaiseCustomCellAppearance(int rowVisibleIndex, int columnIndex) {
        var column = GetColumnByVisibleIndex(columnIndex);
        return RaiseCustomCellAppearance(rowVisibleIndex, column);
    }
    /// <summary>
    /// Uses the private customCellAppearance delegate. The row item is passed as a callback, so
    /// GetRowItem runs only if a handler asks for it. The row counts as selected when its handle
    /// equals SelectedRowHandle.
    /// </summary>
    internal CustomCellAppearanceEventArgs? RaiseCustomCellAppearance(int rowVisibleIndex, GridColumn column) {
        int rowHandle;
        try {
            rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
            CustomCellAppearanceEventArgs.Set(column.ActualAppearance, rowHandle, column, rowHandle == SelectedRowHandle, () => GetRowItem(rowHandle));
            customCellAppearance?.Invoke(this, CustomCellAppearanceEventArgs);
        } finally {
            CustomCellAppearanceEventArgs.Clear();
        }
        return CustomCellAppearanceEventArgs;
    }
    /// <summary>
    /// Unlike the other helpers, this one creates new arguments on each call. The caller reads the
    /// validation result from the returned object, and onForceUpdate is passed to handlers without
    /// change.
    /// </summary>
    ValidateItemEventArgs RaiseValidateAndSave(object item, int sourceIndex, object context, DataChangeType dataChangeType, Action onForceUpdate) {
        ValidateItemEventArgs args = new ValidateItemEventArgs(item, sourceIndex, context, dataChangeType, onForceUpdate);
        ValidateAndSave?.Invoke(this, args);
        return args;
    }
    /// <summary>
    /// Returns null when nothing is subscribed. Otherwise Result is read into a local before the
    /// shared arguments are cleared.
    /// </summary>
    DetailFormViewModelBase RaiseCreateDetailFormViewModel(object item, DetailFormType detailFormType) {
        if(CreateDetailFormViewModel == null) return null;
        CreateDetailFormViewModelEventArgs.Set(item, detailFormType);
        CreateDetailFormViewModel(this, CreateDetailFormViewModelEventArgs);
        var result = CreateDetailFormViewModelEventArgs.Result;
        CreateDetailFormViewModelEventArgs.Clear();
        return result;
    }
    /// <summary>
    /// Returns true when nothing is subscribed, so the detail form is shown by default; otherwise a
    /// handler can set Cancel to stop it.
    /// </summary>
    bool RaiseDetailFormShowing(object content, DetailFormViewModelBase viewModel, DetailFormType detailFormType) {
        if(DetailFormShowing == null) return true;
        DetailFormShowingEventArgs.Set(content, viewModel, detailFormType);
        DetailFormShowing(this, DetailFormShowingEventArgs);
        var result = !DetailFormShowingEventArgs.Cancel;
        DetailFormShowingEventArgs.Clear();
        return result;
    }
    /// <summary>
    /// The view model's Form is expected to be non-null here. Returns true, meaning show the form,
    /// unless a handler sets Cancel.
    /// </summary>
    bool RaiseFilteringUIFormShowing(FilteringUIFormViewModel viewModel) {
        if(FilteringUIFormShowing == null) return true;
        try {
            FilteringUIFormShowingEventArgs.Set(viewModel.Form!, viewModel);
            FilteringUIFormShowing(this, FilteringUIFormShowingEventArgs);
            return !FilteringUIFormShowingEventArgs.Cancel;
        } finally {
            FilteringUIFormShowingEventArgs.Clear();
        }
    }
    /// <summary>
    /// The first and last visible row positions are converted to row handles before the event is
    /// raised, so handlers receive row handles rather than visible indices.
    /// </summary>
    internal void RaiseScrolled(double deltaX, double deltaY, double offsetX, double offsetY, int firstVisibleRowIndex, int lastVisibleRowIndex, double viewportWidth, double viewportHeight, double extentWidth, double extentHeight) {
        if(Scrolled == null) return;
        ScrolledEventArgs.Set(deltaX, deltaY, offsetX, offsetY, GetRowHandleByVisibleIndex(firstVisibleRowIndex), GetRowHandleByVisibleIndex(lastVisibleRowIndex), viewportWidth, viewportHeight, extentWidth, extentHeight);
        Scrolled(this, ScrolledEventArgs);
    }
    /// <summary>
    /// Stored in its own bindable property, FixedColumnSeparatorWidthProperty. The getter casts the
    /// stored value to double.
    /// </summary>
    [Obsolete("Use FixedColumnSeparatorThickness instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public double FixedColumnSeparatorWidth {
        get => (double)GetValue(FixedColumnSeparatorWidthProperty);
        set => SetValue(FixedColumnSeparatorWidthProperty, value);
    }
}
