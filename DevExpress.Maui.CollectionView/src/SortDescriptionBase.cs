/*
 * Base for sort and group descriptions: holds the field name and sort order as bindable properties
 * and presents them to the data layer through IDataGrid.IColumn. Subclasses decide the effective
 * sort order, and the runtime type decides whether the column counts as grouped.
 */
namespace DevExpress.Maui.CollectionView;

using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using System;

public abstract class SortDescriptionBase : DXElementBaseCore, IDataGrid.IColumn {
    static SortDescriptionBase() {
        var registrar = new BPRegistrar<SortDescriptionBase>();
        // FieldName starts as an empty string and SortOrder as None.
        FieldNameProperty = registrar.Create<string>(nameof(FieldName), string.Empty);
        SortOrderProperty = registrar.Create<DataSortOrder>(nameof(SortOrder), DataSortOrder.None);
    }

    public static readonly BindableProperty FieldNameProperty;
    public string FieldName {
        get { return (string)GetValue(FieldNameProperty); }
        set { SetValue(FieldNameProperty, value); }
    }

    public static readonly BindableProperty SortOrderProperty;
    public DataSortOrder SortOrder {
        get { return (DataSortOrder)GetValue(SortOrderProperty); }
        set { SetValue(SortOrderProperty, value); }
    }

    Type fieldType;
    protected SortDescriptionBase() { }

    protected internal Type FieldType {
        get {
            // SortMode always returns Value, so this getter returns the assigned type, which is
            // null until set.
            if(SortMode == Core.DataSortMode.DisplayText) return typeof(string);
            return fieldType;
        }
        set { fieldType = value; }
    }
    Core.DataSortMode SortMode {
        get { return Core.DataSortMode.Value; }
    }
    internal Core.DataSortMode ActualSortMode {
        get { return SortMode; }
    }
    protected internal abstract DataSortOrder ActualSortOrder { get; }

    #region IDataGrid.IColumn
    string IDataGrid.IColumn.FieldName => FieldName;

    /// <summary>
    /// Every description reports sort index 0.
    /// </summary>
    int IDataGrid.IColumn.SortIndex => 0;

    Core.DataSortMode IDataGrid.IColumn.SortMode => ActualSortMode;

    Core.DataSortOrder IDataGrid.IColumn.SortOrder => ActualSortOrder;

    /// <summary>
    /// Plain sort descriptions report Alphabetical; group descriptions compute their interval from
    /// their field type.
    /// </summary>
    Core.DataGroupInterval IDataGrid.IColumn.GroupInterval => (this as GroupDescription)?.CalculateActualColumnGroupInterval() ?? Core.DataGroupInterval.Alphabetical;

    bool IDataGrid.IColumn.IsGrouped => this is GroupDescription;

    Core.DataFilterMode IDataGrid.IColumn.FilterMode => Core.DataFilterMode.Default;

    /// <summary>
    /// The column is always bound, with no unbound type or expression.
    /// </summary>
    bool IDataGrid.IColumn.IsUnbound => false;

    UnboundDataType IDataGrid.IColumn.UnboundType => UnboundDataType.Default;

    string IDataGrid.IColumn.UnboundExpression => string.Empty;
    #endregion
}
