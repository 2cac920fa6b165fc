/*
 * Exposes the grid's form actions as commands for binding, each forwarding to a DataGridView
 * method. The constructor creates the commands and subscribes to the grid's PropertyChanged. That
 * subscription keeps the filtering command's CanExecute in step with the grid's
 * FilteringUITemplate.
 */
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid {
    public class DataGridViewCommands : BindableObject {
        DataGridView Grid { get; }
        public Command<object> ShowDetailForm { get; }
        public Command<object> ShowDetailEditForm { get; }
        public Command ShowDetailNewItemForm { get; }
        public Command ShowFilteringUIForm { get; }

        internal DataGridViewCommands(DataGridView owner) {
            this.Grid = owner;
            ShowDetailForm = new Command<object>(ShowDetailFormMethod);
            ShowDetailEditForm = new Command<object>(ShowEditFormMethod);
            ShowDetailNewItemForm = new Command(ShowDetailNewItemFormMethod);
            ShowFilteringUIForm = new Command(ShowFilteringUIFormMethod, CanShowFilteringUIForm);
            Grid.PropertyChanged += OnGridPropertyChanged;
        }

        /// <summary>
        /// The bound item is converted to a row handle with FindRowHandle before the grid is asked
        /// to open the form.
        /// </summary>
        void ShowDetailFormMethod(object item) {
            Grid.ShowDetailForm(Grid.FindRowHandle(item), false);
        }

        void ShowEditFormMethod(object item) {
            Grid.ShowDetailEditForm(Grid.FindRowHandle(item), false);
        }

        void ShowDetailNewItemFormMethod() {
            Grid.ShowDetailNewItemForm(false);
        }

        void ShowFilteringUIFormMethod() {
            Grid.ShowFilteringUIForm();
        }
        /// <summary>
        /// The command is enabled only while FilteringUITemplate is set. The handler below calls
        /// ChangeCanExecute when that property changes, so bound controls query this method again.
        /// </summary>
        bool CanShowFilteringUIForm() {
            return Grid.FilteringUITemplate != null;
        }

        void OnGridPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(Grid.FilteringUITemplate)) {
                ShowFilteringUIForm.ChangeCanExecute();
            }
        }
    }
}
