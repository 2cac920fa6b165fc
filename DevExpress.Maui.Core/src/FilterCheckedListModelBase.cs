/*
 * Filter model whose selection is a subset of AllFilterValues. The selection is held twice: in a
 * public ObservableCollection for binding and in an internal List kept in the property bag. Each
 * side copies into the other inside Locker.DoLockedActionIfNotLocked. Assigning the internal list
 * new contents applies the filter. After the base update, the selection is recomputed from the
 * current Filter. When there is no filter, it becomes all values or none, depending on
 * SelectAllWhenFilterIsNull.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	public abstract class FilterCheckedListModelBase : FilterListModelBase {
		readonly ObservableCollection<object> selectedFilterValues;
		internal FilterCheckedListModelBase(FilterModelClient client, object element, Func<object, string, string> getCustomDisplayText)
			: base(client, element, getCustomDisplayText) {
			selectedFilterValues = new ObservableCollectionCore<object>();
			// Any change to the public collection replaces the internal list with a snapshot of
			// it, which passes through the setter below.
			selectedFilterValues.CollectionChanged += (o, e) => Locker.DoLockedActionIfNotLocked(() => {
				SelectedFilterValuesInternal = SelectedFilterValues.ToList();
			});
		}
		public ObservableCollection<object> SelectedFilterValues {
			get {
				EnsureFilterValuesCollection();
				return selectedFilterValues;
			}
		}
		internal List<object> SelectedFilterValuesInternal {
			get { return GetValue<List<object>>(); }
			set {
				// The comparison runs before SetValue stores the new list, because afterwards the
				// getter would return the new value.
				var selectionReallyChanged = SelectedFilterValuesInternal.ListReallyChanged(value);
				// SetValue compares lists by reference, so a new list with equal items still
				// stores and raises PropertyChanged. The public collection is refilled and the
				// filter applied only when ListReallyChanged also reports a change.
				if (SetValue(value) && selectionReallyChanged) {
					Locker.DoLockedActionIfNotLocked(() => {
						if (SelectedFilterValues.Count != 0)
							SelectedFilterValues.Clear();
						// A null list leaves the public collection empty.
						foreach (var item in SelectedFilterValuesInternal ?? new List<object>())
							SelectedFilterValues.Add(item);
					});
					ApplyFilter();
				}
			}
		}
		internal bool SelectAllWhenFilterIsNull {
			get { return GetValue<bool>(); }
			set {
				// The flag is only re-applied through Update when Filter is null.
				if (SetValue(value) && Filter is null)
					Update();
			}
		}
		Locker Locker { get; } = new Locker();
		internal override async Task UpdateCoreAsync() {
			await base.UpdateCoreAsync();
			UpdateSelectedFilterValues();
		}
		internal virtual void UpdateSelectedFilterValues() {
			var isSelectedFunc = FilterTreeHelper.CreateContainsValueFunc(PropertyName, Column.Type, Filter);
			// Example: with values A, B, C and a filter matching B, the selection becomes [B];
			// with no filter it becomes [A, B, C] if SelectAllWhenFilterIsNull is true and [] if
			// it is false; before the filter values are created it is always [].
			SelectedFilterValuesInternal = FilterValuesCreated ?
				HasFilter ? AllFilterValues.Where(x => isSelectedFunc(x.Value)).ToList<object>()
				: SelectAllWhenFilterIsNull ? AllFilterValues.ToList<object>() : new List<object>()
				: new List<object>();
		}
		internal override CriteriaOperator BuildFilter() {
			// Every selected item is cast to FilterValueInfo, so the selection must hold only such
			// items. The unchecked values are passed as a function and computed only when it is
			// called.
			var checkedValues = SelectedFilterValuesInternal?.Cast<FilterValueInfo>().Select(x => x.Value).ToList()
				?? new List<object>();
			return FilterModelHelper.BuildMultiValuesFilter(this, new CheckedValuesInfo(checkedValues, () => {
				return AllFilterValues.Select(x => x.Value).Except(checkedValues).ToList();
			}));
		}
		internal override bool CanBuildFilterCore() {
			return true;
		}
	}
}
