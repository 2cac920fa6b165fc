/*
 * Base view model for list-filter pickers, built from a picker item whose context, binding context
 * and filter model it exposes. It serves as IPickerContentViewModel, mapping the close command
 * onto OkCommand and the clear-selection command onto ResetCommand. Attach listens to the item's
 * property changes and lets the subclass subscribe to the current model, which it records in
 * OldFilterModel. When the item's FilterModel is replaced, the handler moves the subscription from
 * the recorded model to the new one. Detach undoes this against the recorded model, so Attach is
 * expected to run before Detach. Subclasses decide which model events matter and when reset is
 * offered.
 */
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;

namespace DevExpress.Maui.Editors {
    public abstract class FilterListPickerBaseViewModel : BindableBase, IPickerContentViewModel {
        internal FilterListPickerBaseViewModel(FilterListPickerItemBase owner) {
            FilteringContext = owner.Context;
            Context = owner.BindingContext;
            Owner = owner;
            // The command's canExecute is the subclass's ShouldShowResetButton, and its result is
            // re-read only when ResetCommandChangeCanExecute runs.
            ResetCommand = new Microsoft.Maui.Controls.Command(Reset, ShouldShowResetButton);
        }
        public object Owner { get; }
        public object Context { get; }
        public FilteringUIContext FilteringContext { get; }
        public FilterListModelBase FilterModel { get { return FilterItem.FilterModel; } }
        public ICommand ResetCommand { get; }
        /// <summary>
        /// Stays null until set through the interface's CloseCommand setter.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        internal FilterListPickerItemBase FilterItem { get { return (FilterListPickerItemBase)Owner; } }
        ICommand IPickerContentViewModel.CloseCommand { get { return OkCommand; } set { OkCommand = value; } }
        /// <summary>
        /// Holds the model that currently carries the subclass's handlers, so unsubscribing reaches
        /// it even after the item has switched to another model.
        /// </summary>
        FilterListModelBase OldFilterModel { get; set; }

        ICommand IPickerContentViewModel.ClearSelectionCommand { get { return ResetCommand; } }
        public void Reset() {
            FilterItem.ResetFilter();
        }

        protected abstract void SubscribeFilterModelEvents(FilterListModelBase filterModel);
        protected abstract void UnsubscribeFilterModelEvents(FilterListModelBase filterModel);

        /// <summary>
        /// Command.ChangeCanExecute raises CanExecuteChanged, which makes bound controls call
        /// ShouldShowResetButton again.
        /// </summary>
        protected void ResetCommandChangeCanExecute() {
            ((Microsoft.Maui.Controls.Command)ResetCommand)?.ChangeCanExecute();
        }

        void IPickerContentViewModel.Attach() {
            Attach();
        }
        void IPickerContentViewModel.Detach() {
            Detach();
        }

        void Attach() {
            FilterItem.PropertyChanged += OnFilterItemPropertyChanged;
            SubscribeFilterModelEvents(FilterModel);
            OldFilterModel = FilterModel;
        }
        /// <summary>
        /// Unsubscribes from the recorded model, not the current one, and then clears it. A second
        /// Detach therefore passes null, which both subclasses ignore.
        /// </summary>
        void Detach() {
            FilterItem.PropertyChanged -= OnFilterItemPropertyChanged;
            UnsubscribeFilterModelEvents(OldFilterModel);
            OldFilterModel = null;
        }

        void OnFilterItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Changes to any other property of the item are ignored.
            if(e.PropertyName == nameof(FilterListPickerItemBase.FilterModel)) {
                // Detaches from the old model before attaching to the new one, then refreshes
                // reset availability, because the new model's selection may differ.
                UnsubscribeFilterModelEvents(OldFilterModel);
                SubscribeFilterModelEvents(FilterModel);
                OldFilterModel = FilterModel;
                ResetCommandChangeCanExecute();
            }
        }

        /// <summary>
        /// Returns whether reset should be offered; used as ResetCommand's CanExecute.
        /// </summary>
        protected abstract bool ShouldShowResetButton();
    }
}
