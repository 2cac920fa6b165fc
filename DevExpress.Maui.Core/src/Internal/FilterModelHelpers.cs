/*
 * Builds and refreshes the value lists behind a filter UI. GetFilterValuesSortModes picks which
 * sort options to offer. BuildMultiValuesFilter passes checked, unchecked and indeterminate values
 * to a hierarchy builder, which turns them into a criteria. UpdateCountedValues merges a newly
 * computed, sorted value list into an existing observable collection, reusing items by position.
 * LazyReadonlyObservableCollection creates that collection and its read-only wrapper only on first
 * access, then runs an initialize callback once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;

namespace DevExpress.Maui.Core.Internal {
	public static class FilterModelHelper {

		public static object GetEffectiveFilterValue(object value, Type valueType) {
			return FilterHelperBase.CorrectFilterValueType(valueType, value);
		}

		internal static CriteriaOperator BuildMultiValuesFilter(FilterModelBase model, CheckedValuesInfo values) {
			return HierarchyFilterBuilderHelper.
				GetAppropriateBuilder(model.PropertyName, x => new UnaryOperator(UnaryOperatorType.IsNull, new OperandProperty(x)), 
					(name) => {
						// The builder's callback is only valid for the model's own column, and any
						// other name throws.
						if(name != model.Column.Name)
							throw new InvalidOperationException();
						return model.Column.GetUseRangeDateFilter();
					})
				.BuildValuesFilter(model.Column.GetFilterRestrictions(), values, true);
		}

		/// <summary>
		/// For example, counts shown with lookup values gives NoSort, AvailableFirst, PopularFirst;
		/// counts shown without lookup values gives NoSort, PopularFirst; no counts gives only
		/// NoSort.
		/// </summary>
		internal static FilterValuesSortMode[] GetFilterValuesSortModes(bool showValueCounts, FieldDataProvider? fieldDataProvider) {
			var result = new List<FilterValuesSortMode> { FilterValuesSortMode.NoSort };
			if(showValueCounts) {
				if(fieldDataProvider?.UseLookUpValues == true)
					result.Add(FilterValuesSortMode.AvailableFirst);
				result.Add(FilterValuesSortMode.PopularFirst);
			}
			return result.ToArray();
		}

		internal static void UpdateCountedValues<TValue, TValueWithCount>(ObservableCollectionCore<TValueWithCount> values, Either<ReadOnlyCollection<TValue>, ReadOnlyCollection<Counted<TValue>>> valuesWithCounts, Func<TValue, int?, object, TValueWithCount> createValueWithCount, Action<TValueWithCount, object?> setRow,
				FieldDataProvider? fieldDataProvider, bool includeNullValues, Func<IEnumerable<CountedLookUp<TValue>>, bool, IEnumerable<CountedLookUp<TValue>>> getSortedValues)
			where TValue : class
			where TValueWithCount : ValueInfo<TValue> {
			// Right means counts were computed. On Left, counts are 0 while sorting and null in
			// the resulting items.
			var hasCounts = valuesWithCounts.IsRight();
			IEnumerable<CountedLookUp<TValue>> sortedValues;
			// With lookup values, items come from the provider's ActualValues with nulls skipped.
			// Each item is mapped to its actual value and kept as Row. Its count is looked up by
			// value and is 0 when missing or when no counts exist.
			if(fieldDataProvider?.UseLookUpValues == true) {
				var getCount = valuesWithCounts.Match<Func<TValue, int>>(x => _ => 0, x => new Func<TValue, int>(x.ToDictionaryWithNullableKey(y => y.Value, y => y.Count).GetValueOrDefault));
				sortedValues = fieldDataProvider.ActualValues.Cast<object>()
					.Where(item => item is not null)
					.Select(item => new LookUp<TValue>((TValue)fieldDataProvider.GetActualValue(item), item))
					.Select(x => new CountedLookUp<TValue>(x.Value, x.Row, getCount(x.Value)));
			} else {
				sortedValues = valuesWithCounts.Match(
					x => x.Select(x => new Counted<TValue>(x, 0)),
					x => x)
				.Select(x => new CountedLookUp<TValue>(x.Value, null, x.Count));
			}
			// When null values are excluded, null, empty strings and DBNull are all dropped.
			if(!includeNullValues)
				sortedValues = sortedValues.Where(x => x.Value is not null && x.Value as string != string.Empty && (object)x.Value != DBNull.Value);
			// hasCounts lets the sorter tell whether the counts are real or placeholder zeros.
			sortedValues = getSortedValues(sortedValues, hasCounts);
			int index = 0;
			foreach(var item in sortedValues) {
				int? count = hasCounts ? item.Count : null;
				// The existing item at each index is reused and updated in place. New items are
				// appended only past the current end of the collection.
				if(index < values.Count) {
					var existingValueInfo = values[index];
					existingValueInfo.Value = item.Value;
					existingValueInfo.Count = count;
					setRow(existingValueInfo, item.Row);
				} else {
					var newValueInfo = createValueWithCount(item.Value, count, item.Row);
					values.Add(newValueInfo);
				}
				index++;
			}
			// The surplus is trimmed from the end. For example, 5 existing items and 3 new values
			// leave index 3, so the last 2 items are removed.
			int removeCount = values.Count - index;
			for(int i = 0; i < removeCount; i++)
				values.RemoveAt(values.Count - 1);
		}
	}

	class IndeterminateValueInfo {
		public object Value { get; }
		public CheckedValuesInfo Children { get; }
		public string PropertyName { get; }
		public IndeterminateValueInfo(object value, CheckedValuesInfo children, string propertyName) {
			Value = value;
			Children = children;
			PropertyName = propertyName;
		}
	}

	/// <summary>
	/// Unchecked values are kept behind a delegate, so they are computed only when a consumer asks
	/// for them.
	/// </summary>
	class CheckedValuesInfo {
		public List<object> CheckedValues { get; }
		public Func<List<object>> GetUncheckedValues { get; }
		public List<IndeterminateValueInfo> IndeterminateValues { get; }
		public CheckedValuesInfo(List<object> checkedValues, Func<List<object>> getUncheckedValues, List<IndeterminateValueInfo>? indeterminateValues = null) {
			CheckedValues = checkedValues;
			GetUncheckedValues = getUncheckedValues;
			// A null indeterminate list is replaced by an empty one.
			IndeterminateValues = indeterminateValues ?? [];
		}
	}

	readonly struct LookUp<TValue> {
		public TValue Value { get; }
		public object? Row { get; }
		public LookUp(TValue value, object? row) {
			Value = value;
			Row = row;
		}
	}

	readonly struct CountedLookUp<TValue> {

		public TValue Value { get; }
		public object? Row { get; }
		public int Count { get; }
		public CountedLookUp(TValue value, object? row, int count) {
			Value = value;
			Row = row;
			Count = count;
		}
	}

	class LazyReadonlyObservableCollection<T> {
		private readonly Action initialize;
		private ReadOnlyObservableCollection<T> readonlyCollection;
		public LazyReadonlyObservableCollection(Action initialize) {
			this.initialize = initialize;
		}
		public ObservableCollectionCore<T> Collection { get; private set; }
		public bool CollectionCreated { get => Collection != null; }
		public ReadOnlyObservableCollection<T> ReadonlyCollection {
			get {
				EnsureCollection();
				return readonlyCollection;
			}
		}
		public void EnsureCollection() {
			// CollectionCreated guards creation, so initialize runs at most once. Both collections
			// exist before initialize runs, so initialize can fill Collection.
			if(!CollectionCreated) {
				Collection = new ObservableCollectionCore<T>();
				readonlyCollection = new ReadOnlyObservableCollection<T>((ObservableCollection<T>)Collection);
				initialize();
			}
		}
	}
}
