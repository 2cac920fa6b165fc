/*
 * Keeps a column's current filter criteria and a lazily created list of its distinct values, with
 * optional counts, fetched through Client. Update and ApplyFilter both run through the same
 * updateLocker, which DoInLockedState also uses. Once the value collection exists, UpdateCoreAsync
 * fetches unique values, refreshes the data provider and sort modes, and merges the result into
 * that collection. After the merge, Update recomputes CanBuildFilter. ApplyFilter builds criteria
 * through the abstract BuildFilter and hands them to Client, while UpdateFilter takes criteria
 * from outside. Both raise FilterChanged only when the criteria reference changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Data.Internal;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
    public abstract class FilterModelBase : BindableBase {
        readonly DisposableLocker updateLocker = new DisposableLocker();
        LazyReadonlyObservableCollection<FilterValueInfo> allFilterValues;
        /// <summary>
        /// Starts as a Lazy that yields null, so Filter is null and HasFilter is false until
        /// UpdateFilter or ApplyFilter replaces it.
        /// </summary>
        Lazy<CriteriaOperator> filterLazy = new Lazy<CriteriaOperator>(() => null);

        internal FilterModelBase(FilterModelClient client, object item) {
            Client = client;
            Column = client.GetColumn();
            CanBuildFilter = true;
            Item = item;
            // The collection is built on first demand, and its creation callback ForceUpdate runs
            // Update, so values are fetched only after someone first asks for the collection.
            allFilterValues = new LazyReadonlyObservableCollection<FilterValueInfo>(ForceUpdate);
            FilterValuesSortModes = Array.Empty<FilterValuesSortMode>();
            ResetFilterCommand = new Microsoft.Maui.Controls.Command(ResetFilter);
        }

        public ReadOnlyObservableCollection<FilterValueInfo> AllFilterValues => allFilterValues.ReadonlyCollection;
        public string FieldName => PropertyName;
        public object Item { get; }
        public Type ColumnType => Column?.Type;
        public ICommand ResetFilterCommand { get; }

        internal bool? ShowValueCounts {
            get => GetValue<bool?>();
            set => SetValue(value, UpdateShowValueCounts);
        }
        internal FilterValuesSortMode[] FilterValuesSortModes {
            get => GetValue<FilterValuesSortMode[]>();
            private set => SetValue(value);
        }
        internal bool IsLoading {
            get => GetValue<bool>();
            private set => SetValue(value);
        }
        internal bool AllowLiveDataShaping {
            get => GetValue<bool>();
            set => SetValue(value);
        }
        internal bool CanBuildFilter {
            get => GetValue<bool>();
            private set => SetValue(value);
        }

        internal string PropertyName => Client.PropertyName;
        /// <summary>
        /// Counts are excluded only when ShowValueCounts is explicitly false; null counts as true
        /// through ActualShowValueCounts.
        /// </summary>
        internal CountsIncludeMode ActualCountsIncludeMode => !ActualShowValueCounts ? CountsIncludeMode.Exclude : CountsIncludeMode.Include;
        internal virtual bool ActualShowValuesOutOfFilter => false;
        internal FilteringColumn Column { get; }
        internal FilterModelClient Client { get; }
        internal bool AreFilterValuesCreatedForTests => FilterValuesCreated;
        internal Action FilterChanged { get; set; }
        protected bool FilterValuesCreated => allFilterValues.CollectionCreated;
        protected virtual bool IncludeNullValues => true;
        protected bool ActualShowValueCounts => ShowValueCounts ?? true;
        protected internal CriteriaOperator Filter => filterLazy.Value;
        protected bool HasFilter => Filter != null;

        CancellationTokenSource GetFilterValuesCancellationTokenSource { get; set; }

        public void ResetFilter() {
            Client.ResetFilter();
        }
        internal virtual void ResetFilterValues() {
            if(GetFilterValuesCancellationTokenSource != null) {
                // Cancels a value request that is still being started before the collection is
                // replaced.
                GetFilterValuesCancellationTokenSource.Cancel();
            }
            // A fresh, not yet created collection makes FilterValuesCreated false, so
            // UpdateCoreAsync skips fetching until the collection is requested again. The property
            // change lets bindings pick up the new instance.
            allFilterValues = new LazyReadonlyObservableCollection<FilterValueInfo>(ForceUpdate);
            RaisePropertyChanged(nameof(AllFilterValues));
        }

        internal void Update() {
            UpdateContentAsync(async () => {
                await UpdateCoreAsync();
                UpdateCanBuildFilter();
            }).AwaitIfNotCompleted();
        }
        internal void UpdateFilter(CriteriaOperator filter) {
            // The old filter is read before filterLazy is replaced, so CheckFilterChanged can
            // compare the two references.
            CriteriaOperator oldFilter = Filter;
            filterLazy = new Lazy<CriteriaOperator>(() => filter);
            CheckFilterChanged(oldFilter, filter);
            Update();
        }
        internal virtual async Task UpdateCoreAsync() {
            if(FilterValuesCreated) {
                // The first request honours the current count mode and the active filter
                // (showValuesOutOfFilter is false). Its result holds either plain values (left) or
                // counted values (right).
                Either<ReadOnlyCollection<object>, ReadOnlyCollection<Counted<object>>>? res = (await GetUniqueValuesAsync(ActualCountsIncludeMode, false)).Value;
                // FilterValuesCreated is checked again after the await, because ResetFilterValues
                // may have swapped in an uncreated collection meanwhile.
                if(res != null && FilterValuesCreated) {
                    if(DataProvider != null) {
                        DataProvider.Update(Column.GetFilterFieldSettings());
                        // A second request, without counts and including values outside the
                        // filter, fills AllTableValues. This happens only when the provider shows
                        // such values and has no lookup source; otherwise AllTableValues is
                        // cleared.
                        if(DataProvider.ShowValuesOutOfFilter && DataProvider.LookupItemsSource is null) {
                            var allListResult = (await GetUniqueValuesAsync(CountsIncludeMode.Exclude, true)).Value;
                            DataProvider.AllTableValues = allListResult is null ? null : allListResult.Value.LeftOrDefault();
                        }
                        else DataProvider.AllTableValues = null;
                    }
                    // Count-based sort modes are offered only when counts are wanted and the
                    // result actually carries them.
                    FilterValuesSortModes = FilterModelHelper.GetFilterValuesSortModes(ActualShowValueCounts && res.Value.IsRight(), DataProvider);
                    BeginUpdateCountedValues(allFilterValues.Collection);
                    // The existing collection is merged in place between the Begin/End hooks. Null
                    // values are kept according to IncludeNullValues, and the order comes from
                    // GetSortedFilterValues.
                    FilterModelHelper.UpdateCountedValues(allFilterValues.Collection, res.Value, (val, count, _) => new FilterValueInfo(val, count, GetDisplayText),
                        (info, row) => info.Row = row, DataProvider, IncludeNullValues, GetSortedFilterValues);
                    EndUpdateCountedValues(allFilterValues.Collection);
                }
            }
        }
        internal virtual void BeginUpdateCountedValues(ObservableCollectionCore<FilterValueInfo> filterValues) { }
        internal virtual void EndUpdateCountedValues(ObservableCollectionCore<FilterValueInfo> filterValues) { }
        internal virtual FieldDataProvider DataProvider => null;
        internal void DoInLockedState(Action action) => updateLocker.DoLockedAction(action);
        protected void UpdateCanBuildFilter() {
            // Recomputed after each Update, so subclasses control it only through
            // CanBuildFilterCore.
            CanBuildFilter = CanBuildFilterCore();
        }
        protected async Task UpdateContentAsync(Func<Task> updateAsync) {
            await updateLocker.DoLockedTaskIfNotLockedAsync(updateAsync);
        }
        protected internal void ApplyFilter() {
            // BuildFilter is wrapped lazily, but the overload reads filter.Value at once for
            // CheckFilterChanged, so the criteria are built inside the locked action.
            ApplyFilter(new Lazy<CriteriaOperator>(BuildFilter));
        }
        protected void ApplyFilter(Lazy<CriteriaOperator> filter) {
            updateLocker.DoLockedActionIfNotLocked(() => {
                var oldFilter = Filter;
                filterLazy = filter;
                CheckFilterChanged(oldFilter, filter.Value);
                // The same Lazy is stored locally and passed to Client, so both see one built
                // criteria instance.
                Client.ApplyFilter(filter);
            });
        }
        protected void EnsureFilterValuesCollection() {
            allFilterValues.EnsureCollection();
        }
        protected void ForceUpdate() {
            Update();
        }
        protected virtual void UpdateShowValueCounts() {
            Update();
        }
        internal virtual IEnumerable<CountedLookUp<TValue>> GetSortedFilterValues<TValue>(IEnumerable<CountedLookUp<TValue>> actualValues, bool showValueCounts) => actualValues;

        internal abstract CriteriaOperator BuildFilter();
        internal abstract bool CanBuildFilterCore();
        protected virtual string GetDisplayText(object value) => Column.GetDisplayText(value);

        Task<UniqueValues> GetUniqueValuesAsync(CountsIncludeMode countsIncludeMode, bool showValuesOutOfFilter) {
            IsLoading = true;
            Task<UniqueValues> task = null;
            using(CancellationTokenSource cts = GetFilterValuesCancellationTokenSource = new CancellationTokenSource()) {
                try {
                    // Exceptions thrown while starting the client request are swallowed here.
                    task = Client.GetUniqueValues(countsIncludeMode, showValuesOutOfFilter).AddCancellation(cts.Token);
                }
                catch { }
            }
            GetFilterValuesCancellationTokenSource = null;
            IsLoading = false;
            return task;
        }
        void CheckFilterChanged(CriteriaOperator oldFilter, CriteriaOperator newFilter) {
            // Comparison is by reference: a new but equivalent criteria object still raises
            // FilterChanged, while passing the same instance again does not.
            if(!ReferenceEquals(oldFilter, newFilter))
                FilterChanged?.Invoke();
        }
    }
}
