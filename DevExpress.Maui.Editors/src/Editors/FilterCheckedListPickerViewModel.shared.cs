/*
 * Keeps the checked-list picker's reset command in step with the set of checked values. It listens
 * to change notifications on the SelectedFilterValues collection of whatever model the base class
 * passes in. It then asks the command to re-query its CanExecute, so reset is offered only while
 * at least one value is checked.
 */
using System.Collections.Specialized;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
	public class FilterCheckedListPickerViewModel : FilterListPickerBaseViewModel{
		internal FilterCheckedListPickerViewModel(FilterCheckedListPickerItem owner) : base(owner) { }

		/// <summary>
		/// Hides the base FilterModel with a typed view; the hard cast requires the item's model to
		/// be a FilterCheckedListModel.
		/// </summary>
		public new FilterCheckedListModel FilterModel { get { return (FilterCheckedListModel)FilterItem.FilterModel; } }

        protected override void SubscribeFilterModelEvents(FilterListModelBase filterModel) {
            // The pattern match fails for null and for other model types, so those are skipped
            // without subscribing.
            if(!(filterModel is FilterCheckedListModel checkedListModel)) return;
            checkedListModel.SelectedFilterValues.CollectionChanged += OnSelectedFilterValuesChanged;
        }
        protected override void UnsubscribeFilterModelEvents(FilterListModelBase filterModel) {
            if(!(filterModel is FilterCheckedListModel checkedListModel)) return;
            checkedListModel.SelectedFilterValues.CollectionChanged -= OnSelectedFilterValuesChanged;
        }

        /// <summary>
        /// Read through ResetCommand's CanExecute; e.g. two checked values give Count 2 and true,
        /// and unchecking both gives false.
        /// </summary>
        protected override bool ShouldShowResetButton() {
            return FilterModel.SelectedFilterValues.Count > 0;
        }

        /// <summary>
        /// Every kind of collection change, whether add, remove or reset, triggers the re-query.
        /// </summary>
        void OnSelectedFilterValuesChanged(object sender, NotifyCollectionChangedEventArgs e) {
            ResetCommandChangeCanExecute();
        }
    }
}
