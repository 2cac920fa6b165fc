using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A data control (DataGridView, the collection view) as its data provider sees it: its
	/// columns, summaries, selection, and the events it raises for custom sorting, grouping,
	/// filtering, unbound data and validation.
	/// </summary>
	public interface IDataGrid {
		/// <summary>A column (or sort/group description) the data provider sorts, groups and filters by.</summary>
		public interface IColumn {
			string FieldName { get; }
			DataSortMode SortMode { get; }
			int SortIndex { get; }
			DataSortOrder SortOrder { get; }
			bool IsGrouped { get; }
			bool IsUnbound { get; }
			UnboundDataType UnboundType { get; }
			string UnboundExpression { get; }
			DataFilterMode FilterMode { get; }
			DataGroupInterval GroupInterval { get; }
		}
		/// <summary>A summary computed over all rows; the object is also the key of its value.</summary>
		public interface ITotalSummary {
			string FieldName { get; }
			string DisplayFormat { get; }
			DataSummaryType Type { get; }
			bool IgnoreNullValues { get; }
		}
		/// <summary>A summary computed per group; the object is also the key of its value.</summary>
		public interface IGroupSummary {
			string FieldName { get; }
			string DisplayFormat { get; }
			DataSummaryType Type { get; }
			bool IgnoreNullValues { get; }
		}

		bool IsLoaded { get; }
		object ItemsSource { get; }
		bool AllowInitiallySelectedRow { get; }
		bool HasUserFilter { get; }
		CriteriaOperator FilterCriteria { get; }
		FilteringUIContext FilteringContext { get; }
		IEnumerable<IColumn> Columns { get; }
		IColumn GroupColumn { get; }
		IEnumerable<IGroupSummary> GroupSummaries { get; }
		IEnumerable<ITotalSummary> TotalSummaries { get; }
		int SelectedRowHandle { get; set; }
		object SelectedItem { get; set; }

		IColumn GetColumnByFieldName(string fieldName);
		string GetDisplayText(object value, int rowHandle, string fieldName);
		string[] GetOutlookLocalizedGroupIntervals();
		bool IsLocked();
		void CloseEditor(bool x);
		void CloseEditorOnUpdateRows();
		void ScrollToRow(int rowHandle);
		void ShowDetailEditForm(int rowHandle, bool animated, DetailFormOwner detailFormOwner, DetailFormViewModelBase parentViewModel);

		void OnDataColumnsChanged();
		void OnDataControllerSelectionChanged();
		void OnListChanged(ListChangedEventArgs e);
		void UpdateHeaders();
		void UpdateRow(int controllerRowHandle);
		void UpdateRows();
		void UpdateRowsOrScheduleRebuild();
		void UpdateTotalSummariesInNative();
		void UpdateTotalSummaryValues();
		void UpdateVisibleColumns(bool isGroupingChanged);

		void RaiseCalculateCustomSummary(DevExpress.Data.CustomSummaryEventArgs e);
		bool? RaiseCustomColumnGroup(IColumn column, int sourceIndex1, int sourceIndex2, object value1, object value2);
		int? RaiseCustomColumnSort(IColumn column, int sourceIndex1, int sourceIndex2, object value1, object value2);
		bool RaiseCustomRowFilter(int listSourceRow, bool fit);
		object RaiseGetCustomUnboundColumnData(string fieldName, int sourceIndex, object value);
		void RaiseSetCustomUnboundColumnData(string fieldName, int sourceIndex, object value);
		ValidateItemEventArgs RaiseValidateAndSave(object item, int sourceIndex, object context, DataChangeType dataChangeType, Action onForceUpdate);
		void RaiseValidationError(string ex);
	}
}
