using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// Joins a data control's filter to the filter models of a filtering UI. The control's filter
	/// is split by column; each model shows and edits its column's part, and a change to it is
	/// merged back into the control's filter. The control tells the context when its filter,
	/// data or columns change, and the context passes that on to its models and listeners.
	/// </summary>
	public class FilteringUIContext {
		readonly FilteringUIContextClient client;
		readonly object dataControl;
		readonly Dictionary<string, FilteringColumn> columns = new Dictionary<string, FilteringColumn>();
		readonly List<FilterModelBase> models = new List<FilterModelBase>();
		readonly List<FilteringContextListener> listeners = new List<FilteringContextListener>();
		public FilteringUIContext(FilteringUIContextClient client, object dataControl) {
			this.client = client;
			this.dataControl = dataControl;
		}
		object dataControlContext;
		/// <summary>
		/// The data control's binding context: the control sets it when its own changes.
		/// </summary>
		public object DataControlContext {
			get => dataControlContext ?? (dataControl as BindableObject)?.BindingContext;
			set => dataControlContext = value;
		}
		public PredefinedFilterCollection PredefinedFilters { get; } = new PredefinedFilterCollection();
		/// <summary>
		/// The data control's description of a property, made once; null for an unknown one.
		/// </summary>
		public FilteringColumn GetColumn(string propertyName) {
			if(string.IsNullOrEmpty(propertyName))
				return null;
			if(!columns.TryGetValue(propertyName, out var column)) {
				column = client.CreateColumn(propertyName);
				if(column != null)
					columns[propertyName] = column;
			}
			return column;
		}
		public static ICollection<string> ExtractProperties(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? new List<string>() : criteria.GetPropertyNames();
		/// <summary>
		/// The part of the data control's filter that belongs to the property's column.
		/// </summary>
		public CriteriaOperator GetFilter(string propertyName) {
			return this.Split(client.GetFilter()).GetFilter(GetColumn(propertyName), propertyName);
		}
		/// <summary>
		/// Makes a filter model for the property through the factory and keeps it in step with the
		/// context until it is unsubscribed; null when the property has no column or the factory
		/// gives no model.
		/// </summary>
		public RegisteredModel CreateAndRegisterModel(string propertyName, Func<FilterModelClient, FilterModelBase> createModel, Func<object> getOwner) {
			if(GetColumn(propertyName) == null)
				return null;
			var modelClient = new FilterModelClient(this, propertyName,
				(mode, showValuesOutOfFilter) => GetUniqueValues(propertyName, mode, showValuesOutOfFilter),
				(root, filter, mode, showValuesOutOfFilter, child) => GetGroupUniqueValues(root, filter, mode, showValuesOutOfFilter, child));
			var model = createModel(modelClient);
			if(model == null)
				return null;
			model.UpdateFilter(GetFilter(propertyName));
			models.Add(model);
			return new RegisteredModel(model, () => models.Remove(model));
		}
		/// <summary>
		/// Adds a listener; the returned action removes it.
		/// </summary>
		public Action RegisterListener(FilteringContextListener listener) {
			listeners.Add(listener);
			return () => listeners.Remove(listener);
		}
		/// <summary>
		/// The data control's filter changed: each model takes its column's new part.
		/// </summary>
		public void SetFilter() {
			foreach(var model in models.ToList())
				model.UpdateFilter(GetFilter(model.PropertyName));
		}
		/// <summary>
		/// The data control applied its filter: the models reload their values.
		/// </summary>
		public void NotifyFilterChanged() {
			UpdateModels();
			Notify(x => x.OnFilterExpressionChanged?.Invoke());
		}
		public void NotifyEndDataUpdate() => UpdateModels();
		public void NotifyListChanged(ListChangedEventArgs e) => UpdateModels();
		/// <summary>
		/// New data: the columns are described again and the listeners rebuild their models.
		/// </summary>
		public void NotifyItemsSourceChanged() {
			columns.Clear();
			Notify(x => x.OnDataSourceChanged?.Invoke());
		}
		public void NotifyDataColumnsPopulated() {
			columns.Clear();
			Notify(x => x.OnColumnUnboundChanged?.Invoke());
		}
		/// <summary>
		/// Clears the data control's filter.
		/// </summary>
		public void ResetFilter() {
			client.SetFilter(null);
			SetFilter();
			Notify(x => x.OnClearFilter?.Invoke());
		}
		internal void ApplyColumnFilter(string propertyName, CriteriaOperator filter) {
			var info = this.Split(client.GetFilter());
			info.Change(new[] { new KeyValuePair<string, CriteriaOperator>(propertyName, filter) }, this);
			client.SetFilter(info.Build());
		}
		internal int[] GetCounts(string propertyName, IEnumerable<CriteriaOperator> filters) {
			var column = GetColumn(propertyName);
			var others = GetOtherColumnsFilter(propertyName);
			var counts = column?.GetSummaries(filters.Select(f => new FilteringColumnSummary(SummaryItemType.Count, others & f, false)).ToList());
			return counts?.Select(x => x == null ? 0 : Convert.ToInt32(x)).ToArray() ?? filters.Select(_ => 0).ToArray();
		}
		Task<UniqueValues> GetUniqueValues(string propertyName, CountsIncludeMode mode, bool showValuesOutOfFilter) {
			var column = GetColumn(propertyName);
			if(column == null)
				return Task.FromResult(UniqueValues.Empty);
			var filter = showValuesOutOfFilter ? null : GetOtherColumnsFilter(propertyName);
			return column.GetUniqueValues(filter, false, mode, FilterValuesThrottleMode.None);
		}
		Task<UniqueValues> GetGroupUniqueValues(string rootPropertyName, CriteriaOperator filter, CountsIncludeMode mode, bool showValuesOutOfFilter, string childPropertyName) {
			var column = GetColumn(childPropertyName);
			if(column == null)
				return Task.FromResult(UniqueValues.Empty);
			var others = showValuesOutOfFilter ? null : GetOtherColumnsFilter(rootPropertyName);
			return column.GetUniqueValues(others & filter, false, mode, FilterValuesThrottleMode.None);
		}
		/// <summary>
		/// The data control's filter without the parts of the property's column (and its group
		/// fields).
		/// </summary>
		CriteriaOperator GetOtherColumnsFilter(string propertyName) {
			var column = GetColumn(propertyName);
			var except = new List<string> { column?.RootFilterValuesPropertyName ?? propertyName, propertyName };
			if(column?.GroupFields != null)
				except.AddRange(column.GroupFields);
			return this.Split(client.GetFilter()).Build(except.ToArray());
		}
		void UpdateModels() {
			foreach(var model in models.ToList())
				model.Update();
		}
		void Notify(Action<FilteringContextListener> action) {
			foreach(var listener in listeners.ToList())
				action(listener);
		}
		/// <summary>
		/// A model kept in step with the context; Unsubscribe releases it.
		/// </summary>
		public sealed class RegisteredModel {
			readonly Action unsubscribe;
			public FilterModelBase Model { get; }
			internal RegisteredModel(FilterModelBase model, Action unsubscribe) {
				Model = model;
				this.unsubscribe = unsubscribe;
			}
			public void Unsubscribe() => unsubscribe();
		}
	}
}
