/*
 * Checked-list filter model whose entries are predefined filters instead of data values. The entry
 * collection is created lazily with ForceUpdate. UpdateFilters fills it only after it exists,
 * assigning PropertyName to each filter and optionally fetching per-filter counts from the client.
 * Selection is derived from the current Filter by extracting predefined filter names and matching
 * them to Text. BuildFilter ORs one function operator per selected entry.
 */
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace DevExpress.Maui.Core {
    public sealed class PredefinedFilterCheckedListModel : FilterCheckedListModelBase {
        readonly PredefinedFilterCollection predefinedFilters;
        readonly LazyReadonlyObservableCollection<ValueInfo<PredefinedFilter>> filterValues;
        internal PredefinedFilterCheckedListModel(FilterModelClient client, object element, Func<object, string, string> getCustomDisplayText, PredefinedFilterCollection predefined) : base(client, element, getCustomDisplayText) {
            this.predefinedFilters = predefined;
            this.filterValues = new LazyReadonlyObservableCollection<ValueInfo<PredefinedFilter>>(ForceUpdate);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ReadOnlyObservableCollection<FilterValueInfo> AllFilterValues => base.AllFilterValues;
        internal bool AreFiltersCreatedForTests => filterValues.CollectionCreated;
        public IReadOnlyCollection<ValueInfo<PredefinedFilter>> FilterValues => filterValues.ReadonlyCollection;
        internal override CriteriaOperator BuildFilter() {
            // Each selected filter is referenced by its Text and this model's property name, not
            // by its expression.
            CriteriaOperator[] values = SelectedFilterValues.Cast<ValueInfo<PredefinedFilter>>().Select(x => CreateFilter(x.Value)).ToArray();
            return CriteriaOperator.Or(values);
        }
        internal async override Task UpdateCoreAsync() {
            // Entries are rebuilt before the base update runs.
            UpdateFilters();
            await base.UpdateCoreAsync();
            return;
        }
        internal override void UpdateSelectedFilterValues() {
            Func<PredefinedFilter, bool> isSelectedFilter = GetIsSelectedFilterChecker();
            // No collection yet gives an empty selection; with a Filter, only matching entries;
            // without one, all entries if SelectAllWhenFilterIsNull, otherwise none.
            SelectedFilterValuesInternal = !filterValues.CollectionCreated || isSelectedFilter == null ? new List<object>() : HasFilter ? FilterValues.Where(x => isSelectedFilter(x.Value)).ToList<Object>() : SelectAllWhenFilterIsNull ? FilterValues.ToList<Object>() : new List<Object>();
        }
        internal sealed override bool CanBuildFilterCore() => true;
        Func<PredefinedFilter, bool> GetIsSelectedFilterChecker() {
            string[] filterNames = PredefinedFiltersHelper.GetPredefinedFilters(Filter);
            // Matching is by Text, so several filters sharing a Text are selected together.
            return x => filterNames.Contains(x.Text);
        }
        /// <summary>
        /// Entries come from predefinedFilters in UpdateFilters, so there is nothing to do here.
        /// </summary>
        protected override void UpdateActualFilterValues() { /* do nothing */ }
        FunctionOperator CreateFilter(PredefinedFilter filter) {
            return PredefinedFiltersHelper.MakePredefinedFilterFunction(filter.Text, PropertyName);
        }
        void UpdateFilters() {
            ReadOnlyCollection<PredefinedFilter> values = predefinedFilters.ToReadOnlyCollection();
            // Until something reads the lazy collection, nothing is built.
            if(!filterValues.CollectionCreated) return;
            // Each filter's ActualFilter then substitutes this model's property into its
            // expression.
            values.ForEach(x => x.FieldName = PropertyName);
            // Zip pairs filters and counts by position: three filters with counts [5, 0, 2] give
            // (first, 5), (second, 0), (third, 2).
            int[] counts = ActualShowValueCounts ? Client.GetCounts(values.Select(x => CreateFilter(x))) : null;
            Either<ReadOnlyCollection<PredefinedFilter>, ReadOnlyCollection<Counted<PredefinedFilter>>> countedValues = counts == null
                ? Either.AsLeft(values)
                : Either.AsRight(values.Zip(counts, (x, y) => new Counted<PredefinedFilter>(x, y)).ToReadOnlyCollection());
            // The collection is rebuilt from scratch, with each entry's display text taken from
            // the filter's Text.
            filterValues.Collection.Clear();
            FilterModelHelper.UpdateCountedValues(filterValues.Collection, countedValues, (val, count, row) => new ValueInfo<PredefinedFilter>(val, count, v => v.Text), (_, __) => { },
                null, IncludeNullValues, GetSortedFilterValues);
        }
    }
}
