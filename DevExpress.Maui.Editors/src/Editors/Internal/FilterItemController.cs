/*
 * Keeps a filter model tied to a field name and a filtering context. Whenever either one changes,
 * the controller drops its old subscriptions, clears the model and asks the context to create and
 * register a new model through the owner's factory. The client passed to that factory is wrapped,
 * so each unique-values request, flat or grouped, raises start and end notifications. If
 * registration yields no model, the controller listens for filter-expression and unbound-column
 * changes and retries then. In both cases a data-source change triggers a full rebuild, and each
 * model that gets set is reported to the owner.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using System;
using System.Threading.Tasks;

namespace DevExpress.Maui.Editors.Internal {
    public sealed class FilterItemController : BindableBase {
        /// <summary>
        /// Holds the teardown for the current registration and listeners. UpdateFilterModel runs
        /// and clears it before it subscribes again, so listeners from an earlier field or context
        /// stop causing rebuilds.
        /// </summary>
        UnsubscribeAction? unsubscribe;
        internal ProcessGetUniqueValuesEventHandler? ProcessGetUniqueValues;

        internal FilterItemController(IFilterItemOwner owner) => Owner = owner;
        internal IFilterItemOwner Owner { get; }
        internal string FieldName {
            get => GetValue<string>(nameof(FieldName));
            set => SetValue(value, UpdateFilterModel, nameof(FieldName));
        }
         internal FilteringUIContext Context {
            get => GetValue<FilteringUIContext>(nameof(Context));
            set => SetValue(value, UpdateFilterModel, nameof(Context));
        }
        internal FilterModelBase FilterModel {
            get => GetValue<FilterModelBase>(nameof(FilterModel));
            private set => SetValue(value, OnFilterModelChanged, nameof(FilterModel));
        }
        /// <summary>
        /// The model is cleared before any replacement is sought. So an empty field name, a null
        /// context or a failed registration leaves FilterModel null.
        /// </summary>
        void UpdateFilterModel() {
            unsubscribe?.Invoke();
            unsubscribe = null;
            FilterModel = null!;
            if(!string.IsNullOrEmpty(FieldName) && Context != null) {
                // The factory receives the context's client and hands the owner a wrapped copy.
                // The owner's result becomes the registered model.
                var registeredModel = Context.CreateAndRegisterModel(FieldName, (client) => {
                    return Owner.CreateFilterModel(GetFilterModelClient(client));
                }, () => null);
                // This listener is registered in both branches, so a data-source change always
                // re-runs this method. That call first runs the stored teardown, which removes
                // this very listener.
                var unsubscribeDataSourceChangedListener = Context.RegisterListener(new FilteringContextListener(
                    onPerformDataSourceChanged: () => { },
                    onDataSourceChanged: () => UpdateFilterModel(),
                    onFilterExpressionChanged: () => { },
                    onDisplayFilterExpressionChanged: () => { },
                    onShowAllValues: () => { },
                    onFilterItemAdded: (_) => { },
                    onClearFilter: () => { },
                    onColumnAdded: (_) => { },
                    onColumnRemoved: (_) => { },
                    onColumnFilterModeChanged: (_) => { },
                    onColumnUnboundChanged: () => { }
                ));
                // Registration succeeded, so the teardown must release both the registered model
                // and the data-source listener.
                if(registeredModel != null) {
                    FilterModel = registeredModel.Model;
                    unsubscribe = () => {
                        registeredModel!.Unsubscribe();
                        unsubscribeDataSourceChangedListener();
                    };
                }
                else {
                    // No model was registered, so a later filter-expression or unbound-column
                    // change re-runs the whole registration. The teardown then removes both
                    // listeners.
                    var unsubscribeColumnUnboundChanged = Context.RegisterListener(new FilteringContextListener(
                        onPerformDataSourceChanged: () => { },
                        onDataSourceChanged: () => { },
                        onFilterExpressionChanged: () => UpdateFilterModel(),
                        onDisplayFilterExpressionChanged: () => { },
                        onShowAllValues: () => { },
                        onFilterItemAdded: (_) => { },
                        onClearFilter: () => { },
                        onColumnAdded: (_) => { },
                        onColumnRemoved: (_) => { },
                        onColumnFilterModeChanged: (_) => { },
                        onColumnUnboundChanged: () => UpdateFilterModel()
                    ));
                    unsubscribe = () => {
                        unsubscribeDataSourceChangedListener();
                        unsubscribeColumnUnboundChanged();
                    };
                }
            }
        }
        /// <summary>
        /// The original delegates are captured before Update is called. This way the wrappers call
        /// the client's own functions rather than the replacements.
        /// </summary>
        FilterModelClient GetFilterModelClient(FilterModelClient client) {
            var getUniqueValues = client.GetUniqueValues;
            var getGroupUniqueValues = client.GetGroupUniqueValues;
            return client.Update(null!, (mode, showValuesOutOfFilter) => WrapGetUniqueValues(() => getUniqueValues(mode, showValuesOutOfFilter)),
                (root, filter, mode, showValuesOutOfFilter, child) => WrapGetUniqueValues(() => getGroupUniqueValues(root, filter, mode, showValuesOutOfFilter, child)));
        }
        /// <summary>
        /// Start is raised before the inner task is awaited and End after it completes. If the
        /// inner task throws, the exception propagates and End is not raised.
        /// </summary>
        async Task<UniqueValues> WrapGetUniqueValues(Func<Task<UniqueValues>> getUniqueValuesTask) {
            ProcessGetUniqueValues?.Invoke(this, new ProcessGetUniqueValuesEventArgs(GetUniqueValuesStatus.Start));
            var values = await getUniqueValuesTask();
            ProcessGetUniqueValues?.Invoke(this, new ProcessGetUniqueValuesEventArgs(GetUniqueValuesStatus.End));
            return values;
        }
        void OnFilterModelChanged() => Owner.OnFilterModelSet(FilterModel);
        internal delegate void ProcessGetUniqueValuesEventHandler(object sender, ProcessGetUniqueValuesEventArgs args);
    }

    class ProcessGetUniqueValuesEventArgs : EventArgs {
        public ProcessGetUniqueValuesEventArgs(GetUniqueValuesStatus status) => Status = status;
        public GetUniqueValuesStatus Status { get; }
    }
}
