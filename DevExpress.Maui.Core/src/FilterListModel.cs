#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// A filter model for a list with one choice (radio list, choice chips): the chosen value
	/// filters its column, and no choice removes the column's filter.
	/// </summary>
	public sealed class FilterListModel : FilterListModelBase {
		internal FilterListModel(FilterModelClient client, object element, Func<object, string, string>? getCustomDisplayText)
			: base(client, element, getCustomDisplayText!) { }
		public FilterValueInfo? SelectedFilterValue {
			get => GetValue<FilterValueInfo?>();
			set => SetValue(value, ApplyFilter);
		}
		internal override async Task UpdateCoreAsync() {
			await base.UpdateCoreAsync();
			// The choice is read back from the filter without applying it again: the first value
			// the filter lets through.
			var contains = FilterTreeHelper.CreateContainsValueFunc(PropertyName, Column.Type, Filter);
			DoInLockedState(() => SelectedFilterValue = FilterValuesCreated && HasFilter ? AllFilterValues.FirstOrDefault(x => contains(x.Value)) : null);
		}
		internal override CriteriaOperator? BuildFilter() {
			var selected = SelectedFilterValue;
			if(selected == null)
				return null;
			return FilterModelHelper.BuildMultiValuesFilter(this, new CheckedValuesInfo(new List<object> { selected.Value },
				() => AllFilterValues.Select(x => x.Value).Where(x => !Equals(x, selected.Value)).ToList()));
		}
		internal override bool CanBuildFilterCore() => true;
	}
}
