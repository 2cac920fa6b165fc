/*
 * Chip group filter item whose choices are the PredefinedFilter objects in Filters, the XAML
 * content property. Each filter in Filters is mirrored into the current FilteringUIContext's
 * PredefinedFilters list. On a context change the filters move from the old context to the new
 * one. On a collection change the added or removed filters are applied, and a snapshot handles
 * Reset. After a sync the filter model is updated, and the item's BindingContext is pushed to
 * every filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;

namespace DevExpress.Maui.Editors {
    [Microsoft.Maui.Controls.ContentProperty(nameof(Filters))]
    public class PredefinedFilterCheckedChipGroupItem : FilterCheckedChipGroupItemBase {
        /// <summary>
        /// Filters is initialized before this body runs, so the subscription covers all later
        /// changes.
        /// </summary>
        public PredefinedFilterCheckedChipGroupItem() {
            Filters.CollectionChanged += OnFiltersCollectionChanged;
        }
        /// <summary>
        /// Hidden from editors; a change resyncs the model.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShowValuesOutOfFilter {
            get { return (bool)GetValue(ShowValuesOutOfFilterProperty); }
            set { SetValue(ShowValuesOutOfFilterProperty, value); }
        }
        public PredefinedFilterCheckedListModel FilterModel {
            get { return (PredefinedFilterCheckedListModel)base.FilterModel; }
        }
        public PredefinedFilterCheckedChipGroupItemActualAppearance ActualAppearance {
            get { return (PredefinedFilterCheckedChipGroupItemActualAppearance)base.ActualAppearance; }
        }
        public PredefinedFilterCollection Filters { get; } = new PredefinedFilterCollection();
        /// <summary>
        /// Copy of Filters as of the last change notification, needed because a Reset notification
        /// may not list the removed items.
        /// </summary>
        List<PredefinedFilter> filtersSnapshot = new List<PredefinedFilter>();

        internal override Microsoft.Maui.Controls.DataTemplate DefaultFilterModelTemplate {
            get { return FilterModelTemplateResourceHelper.GetTemplate("PredefinedFiltersModelTemplate"); }
        }
        internal override FilterModelBase CreateFilterModel(FilterModelClient client) {
            // The model gets the display-text callback and the live Filters collection.
            return new PredefinedFilterCheckedListModel(client, this, GetCustomDisplayText, Filters);
        }
        /// <summary>
        /// Removes from the old context before adding to the new one, then runs the base handling.
        /// </summary>
        internal override void OnContextChanged(FilteringUIContext o, FilteringUIContext n) {
            if(o != null) {
                Filters.ForEach(x => o.PredefinedFilters.Remove(x));
            }
            if(n != null) {
                Filters.ForEach(x => n.PredefinedFilters.Add(x));
            }
            base.OnContextChanged(o, n);
        }
        protected override FormItemBaseActualAppearance CreateActualAppearance() {
            return new PredefinedFilterCheckedChipGroupItemActualAppearance(this);
        }
        /// <summary>
        /// Sets the item's BindingContext as the inherited context of each filter after the base
        /// handling. Filters added later get it only on the next binding-context change.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            Filters.ForEach(x => MauiReflection.BindableObject.SetInheritedBindingContext(x, BindingContext));
        }

        /// <summary>
        /// The snapshot is refreshed before the Context check, so it stays accurate even while no
        /// context is attached.
        /// </summary>
        void OnFiltersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            List<PredefinedFilter> previousFilters = filtersSnapshot;
            filtersSnapshot = new List<PredefinedFilter>();
            Filters.ForEach(x => filtersSnapshot.Add(x));
            // Without a context there is nothing to mirror, and the model update is skipped too.
            if(Context == null) return;
            switch(e.Action) {
                case NotifyCollectionChangedAction.Add:
                    // A missing item list returns early, which also skips the model update.
                    if(e.NewItems == null) return;
                    foreach(object item in e.NewItems) {
                        if(item is PredefinedFilter filter)
                            Context.PredefinedFilters.Add(filter);
                    }
                    break;
                // Replace and Move are not matched and go straight to the model update.
                case NotifyCollectionChangedAction.Remove:
                    if(e.OldItems == null) return;
                    foreach(object item in e.OldItems) {
                        if(item is PredefinedFilter filter)
                            Context.PredefinedFilters.Remove(filter);
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset may supply no item lists, so the previous filters are taken from the
                    // snapshot and the current filters are registered again.
                    foreach(PredefinedFilter filter in previousFilters)
                        Context.PredefinedFilters.Remove(filter);
                    Filters.ForEach(x => Context.PredefinedFilters.Add(x));
                    break;
            }
            // Refreshes the model after the context lists are in sync; skipped while no model
            // exists.
            FilterModel?.Update();
        }
        static readonly BPRegistrar<PredefinedFilterCheckedChipGroupItem> builder = new BPRegistrar<PredefinedFilterCheckedChipGroupItem>();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static readonly Microsoft.Maui.Controls.BindableProperty ShowValuesOutOfFilterProperty = builder.Create(nameof(ShowValuesOutOfFilter), false, (x, ov, nv) => { x.SyncModel(); },
            bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);

        internal static void Init() { }
    }
}
