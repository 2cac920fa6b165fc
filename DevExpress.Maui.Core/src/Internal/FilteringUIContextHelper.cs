/*
 * Splits a criteria into per-property parts plus a leftover complex part, and rebuilds a criteria
 * from those parts. Split resolves column affinity first. It then moves each multi-property And
 * operand into a column's entry when the operand's properties all fall within that column's root
 * and group fields. FilterInfo holds the per-property dictionary and the remainder. GetFilter
 * combines a column's root and group-field entries, Change replaces them, and Build joins selected
 * entries with the remainder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Maui.Core.Internal {
	static class FilteringUIContextHelper {
		static readonly char[] Separators;
	
		/// <summary>
		/// Splits on ';', ',' or space and drops empty entries. For field "A" and groups "B;C", the
		/// result is A,B,C, or B,C when inverted. For groups "A,B", the result is A,B, or B when
		/// inverted, because the first entry is skipped.
		/// </summary>
		public static string[] SplitGroupFields(string fieldName, string groupFields, bool skipRootIfInverted) {
			var split = (groupFields?.Split(Separators).Where(x => x != string.Empty).ToArray() ?? EmptyArray<string>.Instance);
			if(Array.IndexOf(split, fieldName) == -1)
				return skipRootIfInverted ? split : new[] { fieldName }.Concat(split).ToArray();
			return skipRootIfInverted ? split.Skip(1).ToArray() : split;
		}
	
		static FilteringUIContextHelper() {
			Separators = new[] { ';', ',', ' ' };
		}
	
		public static FilterInfo Split(this FilteringUIContext context, CriteriaOperator filter) {
			// Item2 maps property names to their filters. Item1 is the remainder, flattened into
			// its top-level And operands or kept as a one-item list.
			var result = CriteriaColumnAffinityResolver.SplitByColumnNames(filter, null);
			var split = result.Item2;
			var complexFilter = result.Item1.Transform<GroupOperator, ICollection<CriteriaOperator>>(x => x.OperatorType == GroupOperatorType.And, x => x.Operands.ToList(),
				x => new List<CriteriaOperator> { x });
			// The loop runs over a copy because matched operands are removed from complexFilter
			// inside it.
			foreach(var op in complexFilter.ToList()) {
				var properties = FilteringUIContext.ExtractProperties(op);
				// Operands touching fewer than two properties stay in the remainder.
				if(properties.Count < 2)
					continue;
				foreach(var property in properties.Concat(split.Keys)) {
					var col = context.GetColumn(property);
					var groupFields = col?.GroupFields;
					// The first candidate column whose root property and group fields cover every
					// property of the operand takes it. The operand is And-ed into that property's
					// entry, and break stops the search.
					if(groupFields != null && !properties.Except(Enumerable.Concat(col.RootFilterValuesPropertyName.Yield(), groupFields)).Any()) {
						split[property] = split.GetValueOrDefault(property) & op;
						complexFilter.Remove(op);
						break;
					}
				}
			}
			var complex = CriteriaOperator.And(complexFilter);
			return new FilterInfo(split, complex);
		}
	
		/// <summary>
		/// The entries of the excepted properties are left out, and everything else, including the
		/// complex filter, is joined with And.
		/// </summary>
		public static CriteriaOperator Build(this FilterInfo filter, params string[] exceptProperties) {
			return filter.
				Build(filter.Columns.Except(exceptProperties), (_, x) => x, CriteriaOperator.And);
		}
	}

	sealed class FilterInfo {
		CriteriaOperator complexFilter;
		readonly IDictionary<string, CriteriaOperator> split;
	
		public FilterInfo(IDictionary<string, CriteriaOperator> split, CriteriaOperator complexFilter) {
			this.split = split;
			this.complexFilter = complexFilter;
		}
	
		public ICollection<string> Columns { get { return split.Keys; } }
	
		public CriteriaOperator GetFilter(FilteringColumn column, string propertyName = null) {
			// Without a column or a property name there is nothing to look up.
			if(column == null && propertyName == null)
				return null;
			// The root entry is keyed by the column's root property when a column is given;
			// otherwise the property name is used.
			var value = split.GetValueOrDefault(column?.RootFilterValuesPropertyName ?? propertyName);
			var groupFields = column?.GroupFields;
			if(groupFields != null)
				foreach(var f in groupFields)
					value &= split.GetValueOrDefault(f);
			return value;
		}
	
		/// <summary>
		/// For each key, the entries for the column's root property and group fields are cleared
		/// first. The new value is then stored under the given key, and a null value simply clears
		/// them.
		/// </summary>
		public void Change(IEnumerable<KeyValuePair<string, CriteriaOperator>> filters, FilteringUIContext context) {
			foreach(var filter in filters) {
				var col = context.GetColumn(filter.Key);
				split.Remove(col?.RootFilterValuesPropertyName ?? filter.Key);
				var groupFields = col?.GroupFields;
				if(groupFields != null)
					foreach(var f in groupFields)
						split.Remove(f);
				if(filter.Value != null)
					split[filter.Key] = filter.Value;
			}
		}
	
		public void ClearComplexFilter() { complexFilter = null; }
	
		public R Build<T, R>(IEnumerable<string> properties, Func<string, CriteriaOperator, T> select, Func<IEnumerable<T>, R> aggregate) {
			// Every listed property must be a key of split, because the indexer throws otherwise.
			// The complex filter, when present, is appended with a null property name.
			return aggregate(properties.Select(x => select(x, split[x])).Concat(complexFilter.Return(x => select(null, x).Yield(), () => EmptyArray<T>.Instance)));
		}
	}

	sealed class FilterFieldSettings {
		public FilterFieldSettings(IFilterFieldSettingsOwner filterSettingsOwner) {
			Settings = filterSettingsOwner;
		}
		/// <summary>
		/// Each setting is read from the primary owner first and falls back to the additional
		/// owner. ShowValuesOutOfFilter defaults to false and FilterMode to its default value.
		/// FieldType has no fallback.
		/// </summary>
		internal System.Collections.IEnumerable ItemsSource => Settings.GetItemsSource.Invoke() ?? AdditionalSettings?.GetItemsSource.Invoke();
		internal bool ShowValuesOutOfFilter => Settings.GetShowValuesOutOfFilter.Invoke() ?? AdditionalSettings?.GetShowValuesOutOfFilter.Invoke() ?? false;
		internal Type FieldType => Settings.GetFieldType.Invoke();
		internal string DisplayMember => Settings.GetDisplayMember.Invoke() ?? AdditionalSettings?.GetDisplayMember.Invoke();
		internal string DisplayFormat => Settings.GetDisplayFormat.Invoke() ?? AdditionalSettings?.GetDisplayFormat.Invoke();
		internal string ValueMember => Settings.GetValueMember.Invoke() ?? AdditionalSettings?.GetValueMember.Invoke();
		internal DataFilterMode FilterMode => Settings.GetFilterMode.Invoke() ?? AdditionalSettings?.GetFilterMode.Invoke() ?? default(DataFilterMode);
	
		internal IFilterFieldSettingsOwner Settings { get; }
	
		IFilterFieldSettingsOwner AdditionalSettings { get; set; }
	
		/// <summary>
		/// Supplies the fallback owner used by the properties above; it can be replaced at any
		/// time.
		/// </summary>
		internal void SetAdditionalSettings(IFilterFieldSettingsOwner additionalSettings) {
			AdditionalSettings = additionalSettings;
		}
	}
}
