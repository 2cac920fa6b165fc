/*
 * Bindable commands that forward to the owning list's detail and filtering forms, turning a bound
 * item into an item handle with FindItemHandle before showing the view or edit form. The filtering
 * command can execute only while FilteringUITemplate is set, and a PropertyChanged subscription on
 * the owner re-queries this whenever that template changes.
 */
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.CollectionView {
    public class ZenbeDorCommands : BindableObject {
        ZenbeDor CollectionView { get; }
        public Command<object> ShowDetailForm { get; }
        public Command<object> ShowDetailEditForm { get; }
        public Command ShowDetailNewItemForm { get; }
        public Command ShowFilteringUIForm { get; }
        internal ZenbeDorCommands(ZenbeDor owner) {
            CollectionView = owner;
            ShowDetailForm = new Command<object>(ShowDetailFormMethod);
            ShowDetailEditForm = new Command<object>(ShowEditFormMethod);
            ShowDetailNewItemForm = new Command(ShowDetailNewItemFormMethod);
            ShowFilteringUIForm = new Command(ShowFilteringUIFormMethod, CanShowFilteringUIForm);
            // This subscription lets the filtering command's CanExecute follow the owner's
            // FilteringUITemplate.
            CollectionView.PropertyChanged += OnCollectionViewPropertyChanged;
        }
        void ShowDetailFormMethod(object item) {
            CollectionView.ShowDetailForm(CollectionView.FindItemHandle(item), false);
        }
        void ShowEditFormMethod(object item) {
            CollectionView.ShowDetailEditForm(CollectionView.FindItemHandle(item), false);
        }
        void ShowDetailNewItemFormMethod() {
            CollectionView.ShowDetailNewItemForm(false);
        }
        void ShowFilteringUIFormMethod() {
            CollectionView.ShowFilteringUIForm();
        }
        bool CanShowFilteringUIForm() {
            return CollectionView.FilteringUITemplate != null;
        }
        void OnCollectionViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Only FilteringUITemplate changes raise CanExecuteChanged; all other property changes
            // are ignored.
            if (e.PropertyName == nameof(CollectionView.FilteringUITemplate)) {
                ShowFilteringUIForm.ChangeCanExecute();
            }
        }
    }
}
