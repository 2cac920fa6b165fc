/*
 * Radio-list picker view model that offers reset only while the model has a selected value. It
 * watches the model's PropertyChanged for SelectedFilterValue to refresh that state.
 */
using DevExpress.Maui.Core;
using System.ComponentModel;

namespace DevExpress.Maui.Editors {
    public class FilterRadioListPickerViewModel : FilterListPickerBaseViewModel {
        internal FilterRadioListPickerViewModel(FilterRadioListPickerItem owner) : base(owner) { }
        public new FilterListModel FilterModel { get { return (FilterListModel)FilterItem.FilterModel; } }

        protected override void SubscribeFilterModelEvents(FilterListModelBase filterModel) {
            // Null comes from a repeated Detach and is ignored.
            if(filterModel == null) return;
            filterModel.PropertyChanged += OnFilterModelPropertyChanged;
        }
        protected override void UnsubscribeFilterModelEvents(FilterListModelBase filterModel) {
            if(filterModel == null) return;
            filterModel.PropertyChanged -= OnFilterModelPropertyChanged;
        }
        protected override bool ShouldShowResetButton() {
            return FilterModel.SelectedFilterValue != null;
        }
        /// <summary>
        /// Only SelectedFilterValue changes affect reset availability.
        /// </summary>
        void OnFilterModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(FilterListModel.SelectedFilterValue))
                ResetCommandChangeCanExecute();
        }
    }
}
