/*
 * Builds the grid's combined filter criteria from an explicit expression and from the per-column
 * auto-filter values. It listens to the column collection and to column property changes, and
 * keeps a list with at most one GridAutoFilter for each column that has an active auto-filter
 * value. ActualFilterExpression is computed on every read by AND-ing the explicit expression with
 * each auto-filter's expression. Any change to that list, or to an existing entry, raises a change
 * notice for ActualFilterExpression so listeners can re-read it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid.Internal {
	class GridFilter : NotificationObject {
		readonly GridColumnCollection columns;
		readonly ObservableCollection<GridAutoFilter> autoFilters;
		CriteriaOperator filterExpression;
		/// <summary>
		/// Not cached. It is rebuilt from the current state on each get, so a change in the
		/// explicit expression or in any auto-filter shows up on the next read.
		/// </summary>
		public CriteriaOperator ActualFilterExpression {
			get {
				CriteriaOperator result = FilterExpression;
				result = AppendFilters(result, AutoFilters);
				return result;
			}
		}
		public CriteriaOperator FilterExpression {
			get { return filterExpression; }
			set {
				// Assigning an equal expression raises no notice.
				if(object.Equals(FilterExpression, value)) return;
				filterExpression = value;
				OnPropertyChanged(@"ActualFilterExpression");
			}
		}
		ObservableCollection<GridAutoFilter> AutoFilters { get { return autoFilters; } }
		bool isActive = true;
		public bool IsActive {
			get { return isActive; }
			set {
				if(isActive != value) {
					isActive = value;
					OnPropertyChanged(@"IsActive");
				}
			}
		}
		/// <summary>
		/// Subscribes to the column events right away. SubscribeColumnsEvents must only follow
		/// UnsubscribeColumnsEvents, because a second subscription would run every handler twice.
		/// </summary>
		internal GridFilter(GridColumnCollection columns) {
			this.columns = columns;
			this.columns.CollectionChanged += OnColumnsCollectionChanged;
			this.columns.ColumnPropertyChanged += OnColumnPropertyChanged;
			autoFilters = new ObservableCollection<GridAutoFilter>();
			autoFilters.CollectionChanged += OnCollectionChanged;
		}
		void OnColumnsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			switch(e.Action) {
				case NotifyCollectionChangedAction.Add:
					// Only the first added column is handled, through its index in the collection.
					UpdateAutoFilter(columns[e.NewStartingIndex]);
					break;
				case NotifyCollectionChangedAction.Remove:
					RemoveFilter((GridColumn)e.OldItems[0]);
					break;
				// A reset drops all auto-filters without rebuilding them from the columns left in
				// the collection.
				case NotifyCollectionChangedAction.Reset:
					autoFilters.Clear();
					break;
				case NotifyCollectionChangedAction.Replace:
					// Drops the old column's filter first, so the replaced column leaves no stale
					// entry behind.
					if(e.OldItems != null && e.OldItems.Count > 0)
						RemoveFilter(e.OldItems[0] as GridColumn);
					UpdateAutoFilter(columns[e.NewStartingIndex]);
					break;
			}
		}
		void OnColumnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if(GridColumn.IsPropertyAffectsFilter(e.PropertyName))
				UpdateAutoFilter(sender as GridColumn);
		}
		void OnAutoFilterChanged() {
			OnPropertyChanged(@"ActualFilterExpression");
		}
		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			OnPropertyChanged(@"ActualFilterExpression");
		}
		void UpdateAutoFilters() {
			foreach(var column in columns)
				UpdateAutoFilter(column);
		}
		/// <summary>
		/// Adds, updates or removes this column's entry. A filter is kept only when auto-filtering
		/// is allowed, a value is set and the field name is not empty. Otherwise any existing entry
		/// is removed.
		/// </summary>
		internal void UpdateAutoFilter(GridColumn column) {
			if(column == null) return;
			GridAutoFilter filter = null;
			if(column.AllowAutoFilter && column.AutoFilterValue != null && !string.IsNullOrEmpty(column.FieldName)) {
				CriteriaOperator criteriaOperator = CreateAutoFilterExpression(column);
				filter = GetFilter(column);
				if(filter == null) {
					filter = new GridAutoFilter() { Column = column, FilterExpression = criteriaOperator };
					// The collection's CollectionChanged handler raises the ActualFilterExpression
					// notice for this add.
					autoFilters.Add(filter);
				}
				else {
					filter.FilterExpression = criteriaOperator;
					// Changing an entry in place does not raise CollectionChanged, so the notice
					// is raised here by hand.
					OnAutoFilterChanged();
				}
			} else
				RemoveFilter(column);
		}
		void RemoveFilter(GridColumn column) {
			if(column == null) return;
			for(int i = 0; i < autoFilters.Count; i++) {
				if(autoFilters[i].Column == column) {
					autoFilters.RemoveAt(i);
					return;
				}
			}
		}
		GridAutoFilter GetFilter(GridColumn column) {
			for(int i = 0; i < autoFilters.Count; i++) {
				if(autoFilters[i].Column == column)
					return autoFilters[i];
			}
			return null;
		}
		/// <summary>
		/// Turns the column's auto-filter value into criteria. Under Equals, dates match the whole
		/// day, times match the whole minute, and other values match exactly. The text path below
		/// is reached for any other condition, and also for a TimeColumn value that is neither
		/// DateTime nor TimeSpan. A null result is still stored as that column's filter expression.
		/// </summary>
		CriteriaOperator CreateAutoFilterExpression(GridColumn column) {
			var value = column.AutoFilterValue;
			if(column.ActualAutoFilterCondition == DataFilterCondition.Equals) {
				if(column.FilterMode == DataFilterMode.Display)
					value = DisplayTextHelper.Instance.GetDisplayText(column.DisplayFormat, value);
				if(column is DateColumn && value is DateTime) {
					// Covers the whole calendar day. A value at 14:30 gives a range from 00:00:00
					// to 23:59:59 on the same date.
					var start = ((DateTime)value).Date + new TimeSpan(0, 0, 0);
					var end = ((DateTime)value).Date + new TimeSpan(23, 59, 59);
					return new BetweenOperator(column.FieldName, start, end);
				}
				else if(column is TimeColumn) {
					if(value is DateTime || value is TimeSpan) {
						Func<CriteriaOperator, CriteriaOperator> convert = criteriaOperator => {
							return new FunctionOperator(FunctionOperatorType.TimeOnly, new CriteriaOperator[] { criteriaOperator });
						};
						var op = convert(new OperandProperty(column.FieldName));
						if(value is DateTime) {
							var start = (DateTime)value;
							// Removes seconds and milliseconds to get a whole-minute range.
							// 10:15:42.300 gives 10:15:00.000 to 10:15:59.999. Both bounds and the
							// field are wrapped in TimeOnly, so the date part of the field is
							// ignored.
							start = start - new TimeSpan(0, 0, 0, start.Second, start.Millisecond);
							var end = start + new TimeSpan(0, 0, 0, 59, 999);
							var startCriteriaOperator = convert(new OperandValue(start));
							var endCriteriaOperator = convert(new OperandValue(end));
							return new BetweenOperator(op, startCriteriaOperator, endCriteriaOperator);
						}
						else {
							var start = (TimeSpan)value;
							start = start - new TimeSpan(0, 0, 0, start.Seconds, start.Milliseconds);
							var end = start + new TimeSpan(0, 0, 0, 59, 999);
							// For a TimeSpan value the same minute range is compared with the raw
							// field value.
							return new BetweenOperator(column.FieldName, start, end);
						}
					}
				}
				else
					return new BinaryOperator(column.FieldName, value, BinaryOperatorType.Equal);
			}
			string val = value.ToString();
			val = val.Trim();
			// Text that is empty after trimming gives no criteria.
			if(string.IsNullOrEmpty(val)) 
				return null;
			if(column.ActualAutoFilterCondition == DataFilterCondition.Contains)
				return new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty(column.FieldName), new OperandValue(val));
			// A leading '_' or '%' switches to a substring match on the rest of the text. "%abc"
			// matches fields containing "abc", while "abc" matches fields starting with "abc".
			if(val[0] == '_' || val[0] == '%')
				return new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty(column.FieldName), new OperandValue(val.Substring(1)));
			else
				return new FunctionOperator(FunctionOperatorType.StartsWith, new OperandProperty(column.FieldName), new OperandValue(val));
		}
		/// <summary>
		/// Joins the filters in list order with AND, starting from the given expression.
		/// </summary>
		CriteriaOperator AppendFilters(CriteriaOperator where, IList<GridAutoFilter> filters) {
			int count = filters.Count;
			for(int i = 0; i < count; i++)
				where = CriteriaOperator.And(where, filters[i].FilterExpression);
			return where;
		}
		/// <summary>
		/// Nulls every column's value, empties the list, which raises the ActualFilterExpression
		/// notice, and clears the explicit expression.
		/// </summary>
		internal void ClearFilter() {
			foreach(var column in columns)
				column.AutoFilterValue = null;
			AutoFilters.Clear();
			FilterExpression = null;
		}
		internal void UnsubscribeColumnsEvents() {
			columns.CollectionChanged -= OnColumnsCollectionChanged;
			columns.ColumnPropertyChanged -= OnColumnPropertyChanged;
		}
		internal void SubscribeColumnsEvents() {
			columns.CollectionChanged += OnColumnsCollectionChanged;
			columns.ColumnPropertyChanged += OnColumnPropertyChanged;
		}
	}
	/// <summary>
	/// Base for objects that raise PropertyChanged. When no name is passed, the caller's member
	/// name is used.
	/// </summary>
	public class NotificationObject : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
