using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// What the filtering UI knows of one data column: its name and type, how its values read,
	/// and how to get its distinct values and summaries from the data control.
	/// </summary>
	public sealed class FilteringColumn {
		readonly Func<bool> getRoundDateTimeFilter;
		readonly Func<object, string> getDisplayText;
		readonly Func<FilterRestrictions> getFilterRestrictions;
		readonly Func<string[]> getGroupFields;
		readonly Func<CriteriaOperator, bool, CountsIncludeMode, FilterValuesThrottleMode, Task<UniqueValues>> getUniqueValues;
		readonly Func<IFilterFieldSettingsOwner> getFilterFieldSettings;
		readonly Func<IEnumerable<FilteringColumnSummary>, object[]> getSummaries;
		readonly Func<string> getRootFilterValuesPropertyName;
		public string FieldName { get; }
		public string Name => FieldName;
		public Type Type { get; }
		public int Index { get; }
		public DataFilterMode FilterMode { get; }
		public bool AllowFiltering { get; }
		public FilteringColumn(string fieldName, Type type, int index, DataFilterMode filterMode, bool allowFiltering,
			Func<bool> getRoundDateTimeFilter, Func<object, string> getDisplayText, Func<FilterRestrictions> getFilterRestrictions, Func<string[]> getGroupFields,
			Func<CriteriaOperator, bool, CountsIncludeMode, FilterValuesThrottleMode, Task<UniqueValues>> getUniqueValues,
			Func<IFilterFieldSettingsOwner> getFilterFieldSettings, Func<IEnumerable<FilteringColumnSummary>, object[]> getSummaries, Func<string> getRootFilterValuesPropertyName) {
			FieldName = fieldName;
			Type = type;
			Index = index;
			FilterMode = filterMode;
			AllowFiltering = allowFiltering;
			this.getRoundDateTimeFilter = getRoundDateTimeFilter;
			this.getDisplayText = getDisplayText;
			this.getFilterRestrictions = getFilterRestrictions;
			this.getGroupFields = getGroupFields;
			this.getUniqueValues = getUniqueValues;
			this.getFilterFieldSettings = getFilterFieldSettings;
			this.getSummaries = getSummaries;
			this.getRootFilterValuesPropertyName = getRootFilterValuesPropertyName;
		}
		/// <summary>
		/// The property whose values the filter lists; the column's own unless told otherwise.
		/// </summary>
		public string RootFilterValuesPropertyName => getRootFilterValuesPropertyName?.Invoke() ?? FieldName;
		/// <summary>
		/// Further properties filtered together with this column (a hierarchy), or null.
		/// </summary>
		public string[] GroupFields => getGroupFields?.Invoke();
		public bool RoundDateTimeFilter => getRoundDateTimeFilter?.Invoke() ?? false;
		/// <summary>
		/// Whether date values are filtered by whole days (ranges) rather than exact values.
		/// </summary>
		public bool GetUseRangeDateFilter() => RoundDateTimeFilter;
		public string GetDisplayText(object value) => getDisplayText != null ? getDisplayText(value) : value?.ToString() ?? string.Empty;
		public FilterRestrictions GetFilterRestrictions() => getFilterRestrictions?.Invoke() ?? FilterRestrictions.All();
		public IFilterFieldSettingsOwner GetFilterFieldSettings() => getFilterFieldSettings?.Invoke();
		public Task<UniqueValues> GetUniqueValues(CriteriaOperator filter, bool forceIsColumnFiltered, CountsIncludeMode countsIncludeMode, FilterValuesThrottleMode throttleMode) {
			return getUniqueValues != null ? getUniqueValues(filter, forceIsColumnFiltered, countsIncludeMode, throttleMode) : Task.FromResult(UniqueValues.Empty);
		}
		public object[] GetSummaries(IEnumerable<FilteringColumnSummary> summaries) => getSummaries?.Invoke(summaries);
	}
}
