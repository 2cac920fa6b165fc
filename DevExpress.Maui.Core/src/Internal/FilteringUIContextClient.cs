using System;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The data control as a filtering context sees it: its filter, the columns it can describe,
	/// and its dispatcher.
	/// </summary>
	public sealed class FilteringUIContextClient {
		readonly Func<CriteriaOperator> getFilter;
		readonly Action<CriteriaOperator> setFilter;
		readonly Func<string, FilteringColumn> createColumn;
		readonly Action<Action> dispatch;
		public FilteringUIContextClient(Func<CriteriaOperator> getFilter, Action<CriteriaOperator> setFilter, Func<string, FilteringColumn> createColumn, Action<Action> dispatch) {
			this.getFilter = getFilter;
			this.setFilter = setFilter;
			this.createColumn = createColumn;
			this.dispatch = dispatch;
		}
		public CriteriaOperator GetFilter() => getFilter();
		public void SetFilter(CriteriaOperator filter) => setFilter(filter);
		public FilteringColumn CreateColumn(string propertyName) => createColumn(propertyName);
		public void Dispatch(Action action) {
			if(dispatch != null)
				dispatch(action);
			else
				action();
		}
	}
}
