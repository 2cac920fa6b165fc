using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Core {
	/// <summary>
	/// Contains the settings that are used by the lists (such as a checked list box) that are generated in the filter menu.
	/// </summary>
	public abstract class FilterListModelBase : FilterModelBase, IFilterFieldSettingsOwner {
		string searchString;
		IReadOnlyCollection<FilterValueInfo> filterValues;
		ICommand tapCommand;
		readonly FieldDataProvider dataProvider;
		/// <summary>
		/// Gets or sets a string that is used to filter values shown in a list box.
		/// <para>An empty string means that filtering is not applied.</para>
		/// </summary>
		public string SearchString {
			get => searchString;
			set => SetValue(ref searchString, value, UpdateActualFilterValues);
		}
		/// <summary>
		/// Gets or sets how the filter values are sorted.
		/// </summary>
		public FilterValuesSortMode FilterValuesSortMode { get => GetValue<FilterValuesSortMode>(); set => SetValue(value, Update); }
		/// <summary>
		/// Gets the filter values that are actually displayed.
		/// <para><b>FilterValues</b> may differ from the full filter value list because <see cref="SearchString"/> may limit the number of displayed values.</para>
		/// </summary>
		[Browsable(false)]
		public IReadOnlyCollection<FilterValueInfo> FilterValues {
			get {
				// Built on first read. After that it is rebuilt only when the search string
				// changes or the values are reset or recounted.
				if(filterValues == null)
					UpdateActualFilterValues();
				return filterValues;
			}
			private set => SetValue(ref filterValues, value);
		}
		#region interlan
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ICommand TapCommand { get => tapCommand; set => SetValue(ref tapCommand, value); }
		internal bool? ShowValuesOutOfFilter { get => GetValue<bool?>(); set => SetValue(value, Update); }
		internal string ValueMember { get => GetValue<string>(); set => SetValue(value, Update); }
		internal string DisplayMember { get => GetValue<string>(); set => SetValue(value, Update); }
		internal object ItemsSource { get => GetValue<object>(); set => SetValue(value, Update); }
		internal DataFilterMode? FilterMode { get => GetValue<DataFilterMode?>(); set => SetValue(value, Update); }
		#endregion
		/// <summary>
		/// An unset value counts as false.
		/// </summary>
		internal override bool ActualShowValuesOutOfFilter => ShowValuesOutOfFilter ?? false;
		internal override FieldDataProvider DataProvider => dataProvider;
		Func<object, string, string> GetCustomDisplayText { get; }
		internal FilterListModelBase(FilterModelClient client, object element, Func<object, string, string> getCustomDisplayText) : base(client, element) {
			GetCustomDisplayText = getCustomDisplayText;
			this.dataProvider = new FieldDataProvider(this);
		}
		internal override void ResetFilterValues() {
			// Filtering runs after the base call, so it sees the values that call leaves behind.
			base.ResetFilterValues();
			UpdateActualFilterValues();
		}
		internal override void EndUpdateCountedValues(ObservableCollectionCore<FilterValueInfo> filterValues) {
			base.EndUpdateCountedValues(filterValues);
			UpdateActualFilterValues();
		}
		/// <summary>
		/// The custom delegate receives the raw value and the provider's text, and its result is
		/// what gets shown.
		/// </summary>
		protected override string GetDisplayText(object value) => GetCustomDisplayText(value, DataProvider.GetActualDisplayText(value));
		internal override IEnumerable<CountedLookUp<TValue>> GetSortedFilterValues<TValue>(IEnumerable<CountedLookUp<TValue>> actualValues, bool showValueCounts) {
			// Without value counts, the sort mode is ignored.
			if(!showValueCounts)
				return actualValues;
			switch(this.FilterValuesSortMode) {
				case FilterValuesSortMode.AvailableFirst:
					// Moves zero-count values to the end and keeps the incoming order within each
					// group. For example, counts 0,3,0,5 become 3,5,0,0. The source is enumerated
					// twice, so it must be re-enumerable.
					return actualValues.Where(x => x.Count != 0).Concat(actualValues.Where(x => x.Count == 0));
				case FilterValuesSortMode.PopularFirst:
					// OrderByDescending is a stable sort, so values with equal counts keep their
					// incoming order.
					return actualValues.OrderByDescending(x => x.Count);
			}
			return actualValues;
		}
		bool CheckIsInfoVisible(FilterValueInfo info) {
			if(string.IsNullOrEmpty(SearchString))
				return true;
			// Case-insensitive substring match under the current culture. A null display text is
			// treated as empty, so it never matches a non-empty search.
			return CultureInfo.CurrentCulture.CompareInfo.IndexOf(info.DisplayText ?? string.Empty, SearchString, CompareOptions.IgnoreCase) >= 0;
		}
		protected virtual void UpdateActualFilterValues() => FilterValues = AllFilterValues.Where(CheckIsInfoVisible).ToReadOnlyCollection();
		/// <summary>
		/// An items source that is not an IEnumerable is passed on as null.
		/// </summary>
		Func<System.Collections.IEnumerable> IFilterFieldSettingsOwner.GetItemsSource => () => ItemsSource as System.Collections.IEnumerable;
		Func<bool?> IFilterFieldSettingsOwner.GetShowValuesOutOfFilter => () => ShowValuesOutOfFilter;
		Func<Type> IFilterFieldSettingsOwner.GetFieldType => () => ColumnType;
		Func<DataFilterMode?> IFilterFieldSettingsOwner.GetFilterMode => () => FilterMode;
		Func<string> IFilterFieldSettingsOwner.GetValueMember => () => ValueMember;
		Func<string> IFilterFieldSettingsOwner.GetDisplayMember => () => DisplayMember;
		Func<string> IFilterFieldSettingsOwner.GetDisplayFormat => () => null;
	}
}
