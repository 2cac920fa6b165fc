using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// The view model of a list picker item's picker: it holds the selection made in the picker
    /// until it is applied to the item (at once for single selection, by the Apply button for
    /// multiple selection), clears it, and closes the picker.
    /// </summary>
    public class FormPickerViewModel : INotifyPropertyChanged, IPickerContentViewModel {
        readonly FormListPickerItem owner;
        object selectedItem;
        IList selectedItems;

        internal FormPickerViewModel(FormListPickerItem owner) {
            this.owner = owner;
            ApplyCommand = new Command(Apply);
            ClearSelectionCommand = new Command(Clear);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>When true, each new selection is applied to the item and the picker closes.</summary>
        public bool ApplyOnSelectionChange { get; set; }
        public ICommand ApplyCommand { get; }
        public ICommand CloseCommand { get; set; }
        public ICommand ClearSelectionCommand { get; }
        internal bool IsClearCommandExecuting { get; private set; }

        public object SelectedItem {
            get => selectedItem;
            set {
                if(Equals(selectedItem, value))
                    return;
                selectedItem = value;
                OnPropertyChanged();
                if(ApplyOnSelectionChange)
                    Apply();
            }
        }
        public IList SelectedItems {
            get => selectedItems;
            set {
                selectedItems = value;
                OnPropertyChanged();
            }
        }

        void Apply() {
            owner.ApplySelection(this);
            CloseCommand?.Execute(null);
        }
        void Clear() {
            IsClearCommandExecuting = true;
            try {
                SelectedItems = new ObservableCollection<object>();
                SelectedItem = null;
            } finally {
                IsClearCommandExecuting = false;
            }
        }

        // The picker opens on a copy of the item's selection, so Cancel leaves the item unchanged.
        void IPickerContentViewModel.Attach() {
            selectedItem = owner.SelectedItem;
            var items = new ObservableCollection<object>();
            if(owner.SelectedItems != null)
                foreach(var item in owner.SelectedItems)
                    items.Add(item);
            SelectedItems = items;
            OnPropertyChanged(nameof(SelectedItem));
        }
        void IPickerContentViewModel.Detach() { }

        void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
