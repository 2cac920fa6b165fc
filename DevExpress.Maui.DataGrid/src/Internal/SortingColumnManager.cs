/*
 * Abstract base that keeps a column collection's sorting and grouping in step with the data
 * provider. Create picks the single- or multiple-column policy from the sort mode and attaches the
 * columns. Collection and column property events then run a fixed sequence: resolve field
 * metadata, let the subclass prepare sorting, reduce grouping to one column, and ask the provider
 * to group and sort. The IsProcessing flag is shared with subclasses to stop re-entry while they
 * change column properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;


namespace DevExpress.Maui.DataGrid.Internal {
	abstract class SortingColumnManager : IDisposable {
		readonly IDataGridDataProvider dataControllerWrapper;
		GridColumnCollection columns;

		public static SortingColumnManager Create(GridColumnCollection columns, IDataGridDataProvider dataProvider, GridSortMode sortMode, bool canProcess) {
			SortingColumnManager manager;
			if(sortMode == GridSortMode.Single)
				manager = new SingleSortingColumnManager(dataProvider);
			else
				manager = new MultipleSortingColumnManager(dataProvider);
			manager.SetColumnsCollection(columns, canProcess);
			return manager;
		}
		protected GridColumnCollection Columns {
			get {
				return columns;
			}
			// Moves the event handlers from the old collection to the new one. Assigning the same
			// collection does nothing.
			private set {
				if(columns == value) return;
				UnsubscribeColumnsEvents();
				columns = value;
				this.SubscribeColumnsEvents();
			}
		}
		protected bool IsProcessing { get; set; }
		public SortingColumnManager(IDataGridDataProvider dataProvider) {
			this.dataControllerWrapper = dataProvider;
			this.IsProcessing = false;
		}
		/// <summary>
		/// Copies the field type and read-only flag from the provider's column info, but only for
		/// columns whose unbound type is Default. A field the provider does not know leaves the
		/// column unchanged.
		/// </summary>
		void SetColumnPropertyAccessor(GridColumn column) {
			if(column.UnboundType != UnboundDataType.Default) return;
			var dataColumn = dataControllerWrapper.GetDataColumnInfo(column.FieldName);
			if(dataColumn == null) return;
			column.FieldType = dataColumn.GetDataType();
			column.FieldIsReadOnly = dataColumn.ReadOnly;
		}
		GridColumn GetFirstGroupColumn() {
			foreach(var column in columns) {
				if(column.IsGrouped)
					return column;
			}
			return null;
		}
		/// <summary>
		/// Keeps only one grouped column: the given column if it is grouped, otherwise the first
		/// grouped column in the collection. Every other column has IsGrouped set to false. If
		/// those changes come back through OnColumnPropertyChanged, the IsProcessing check there
		/// makes them return early.
		/// </summary>
		void PrepareGrouping(GridColumn column) {
			if(IsProcessing) return;
			IsProcessing = true;
			GroupColumn = column != null && column.IsGrouped ? column : null;
			if(Columns != null) {
				if(GroupColumn == null) 
					GroupColumn = GetFirstGroupColumn();
				foreach(var groupedColumn in Columns) {
					if(groupedColumn != GroupColumn)
						groupedColumn.SetValue(GridColumn.IsGroupedProperty, false);
				}
			}
			IsProcessing = false;
		}
		/// <summary>
		/// The order matters. Field metadata is set before sorting and grouping are prepared, and
		/// the provider is called last, and only when canProcess is true.
		/// </summary>
		internal void ProcessGroupAndSort(GridColumn addedColumn, bool canProcess) {
			if(addedColumn != null)
				SetColumnPropertyAccessor(addedColumn);
			PrepareSorting(addedColumn);
			PrepareGrouping(addedColumn);
			if(canProcess)
				GroupAndSortData();
		}
		void OnColumnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			var column = sender as GridColumn;
			switch(e.PropertyName) {
				case "SortOrder":
					SortOrderChanged(column, column.SortOrder);
					break;
				case "SortIndex":
					SortIndexChanged(column, column.SortIndex);
					break;
				case "FieldName":
				case "DisplayMember":
				case "ValueMember":
					SetColumnPropertyAccessor(column);
					GroupAndSortData();
					break;
				case "IsGrouped":
				case "GroupInterval":
					// Skips IsGrouped changes made by PrepareGrouping itself.
					if(IsProcessing)
						return;
					PrepareGrouping(column);
					GroupAndSortData();
					break;
				case "IsVisible":
				case "SortMode":
					GroupAndSortData();
					break;
				case "DisplayFormat":
				default: return;
			}
		}
		void OnColumnsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			// The lock and unlock bracket the whole update. Add, Replace and Move handle only the
			// first new column, while Remove and Reset pass null so the current columns decide
			// sorting and grouping.
			dataControllerWrapper.LockLayoutUpdate();
			switch(e.Action) {
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Replace:
				case NotifyCollectionChangedAction.Move:
					ProcessGroupAndSort((GridColumn)e.NewItems[0], true);
					break;
				case NotifyCollectionChangedAction.Remove:
				case NotifyCollectionChangedAction.Reset:
					ProcessGroupAndSort(null, true);
					break;
			}
			dataControllerWrapper.UnlockLayoutUpdate();
		}
		protected abstract void SortOrderChanged(GridColumn sender, DataSortOrder sortOrder);
		protected abstract void SortIndexChanged(GridColumn sender, int sortIndex);
		protected abstract IList<GridColumn> GetSortColumns();
		protected abstract void PrepareSorting(GridColumn addedColumn);

		internal void SubscribeColumnsEvents() {
			if(Columns == null)
				return;
			Columns.CollectionChanged += OnColumnsCollectionChanged;
			Columns.ColumnPropertyChanged += OnColumnPropertyChanged;
		}
		internal void UnsubscribeColumnsEvents() {
			if(Columns == null)
				return;
			Columns.CollectionChanged -= OnColumnsCollectionChanged;
			Columns.ColumnPropertyChanged -= OnColumnPropertyChanged;
		}
		protected virtual void Dispose(bool disposing) {
			if(disposing)
				this.UnsubscribeColumnsEvents();
		}
		/// <summary>
		/// Does nothing while IsProcessing is set. Otherwise it passes the subclass's sort columns,
		/// which may be null, to the provider.
		/// </summary>
		public void GroupAndSortData() {
			if(!IsProcessing)
				dataControllerWrapper.GroupAndSortData(GetSortColumns());
		}
		public GridColumn GroupColumn { get; private set; }
		/// <summary>
		/// Resolves metadata for every column before the first group-and-sort pass. Passing false
		/// for canProcess prepares the columns without calling the provider.
		/// </summary>
		public void SetColumnsCollection(GridColumnCollection columns, bool canProcess) {
			Columns = columns;
			if(Columns != null)
				foreach(var column in Columns) {
					SetColumnPropertyAccessor(column);
				}
			ProcessGroupAndSort(null, canProcess);
		}
		/// <summary>
		/// Disposing only detaches the column event handlers.
		/// </summary>
		public void Dispose() {
			Dispose(true);
		}
	}
}
