/*
 * Ties one open detail form to its row in the grid. It remembers the row handle and the original
 * item, and finds the handle again when the grid's rows have moved before a save, delete or edit
 * reopen. Save and Delete raise the grid's validate-and-save event. When the result is valid and
 * asks for it, they write the change straight into the items source as an IList and refresh the
 * provider. Close removes the form page from the Shell or pops the grid's navigation stack.
 */
using System;
using System.Collections;
namespace DevExpress.Maui.Core.Internal {
    public class DetailFormOwner : IDetailFormOwner {
        IDataGrid dataControl;
        IDataGridDataProvider dataProvider;
        int rowHandle;
        object originalItem;
        public Microsoft.Maui.Controls.BindableObject DataControl { get { return (Microsoft.Maui.Controls.NavigableElement)dataControl; } }
        public object DataControlContext { get { return ((Microsoft.Maui.Controls.NavigableElement)dataControl).BindingContext; } }
        public DetailFormOwner(IDataGrid dataControl, IDataGridDataProvider dataProvider, object originalItem, int rowHandle) {
            // DataControl, DataControlContext and Close all cast the grid to NavigableElement, so
            // this check keeps those casts valid for the owner's lifetime.
            if(!(dataControl is Microsoft.Maui.Controls.NavigableElement)) {
                throw new ArgumentException("CrudControl must be a NavigableElement");
            }
            this.dataControl = dataControl;
            this.dataProvider = dataProvider;
            this.originalItem = originalItem;
            this.rowHandle = rowHandle;
        }
        /// <summary>
        /// Passing this owner back lets CrudHelper reuse it for the edit form instead of building a
        /// new one.
        /// </summary>
        public void ShowEditForm(bool animated, DetailFormViewModelBase parentViewModel) {
            RefreshRowHandle(rowHandle, originalItem);
            dataControl.ShowDetailEditForm(rowHandle, animated, this, parentViewModel);
        }
        public void Close() {
            // Under Shell the current page is removed directly; otherwise the grid's own
            // navigation pops the page without animation.
            Microsoft.Maui.Controls.Shell shell = ApplicationHelper.MainPage as Microsoft.Maui.Controls.Shell;
            if(shell is not null) {
                Microsoft.Maui.Controls.Page currentPage = shell.CurrentPage;
                shell.Navigation.RemovePage(currentPage);
            }
            else
                ((Microsoft.Maui.Controls.NavigableElement)dataControl).Navigation.PopAsyncDX(false);
        }
        public bool Save(object editItem, object context, bool isNew) {
            var dataChangeType = isNew ? DataChangeType.Add : DataChangeType.Edit;
            // A new item has no source position, so -1 goes to the event.
            int sourceIndex = -1;
            if(!isNew)
                sourceIndex = GetSourceIndex(rowHandle, originalItem);
            bool result = ValidateAndSaveChanges(editItem, sourceIndex, context, dataChangeType);
            // After a successful edit, the item now stored at that source index becomes the
            // tracked original and its handle is found again, so later saves target the same row.
            if(result && !isNew) {
                var originalItem = dataProvider.GetRowBySourceIndex(sourceIndex);
                this.originalItem = originalItem;
                RefreshRowHandle(rowHandle, this.originalItem);
            }
            return result;
        }
        public bool Delete(object editItem, object context) {
            int sourceIndex = GetSourceIndex(rowHandle, originalItem);
            return ValidateAndSaveChanges(editItem, sourceIndex, context, DataChangeType.Delete);
        }
        /// <summary>
        /// A handle can point at a different row after sorting, filtering or inserts. The cheap
        /// check compares the row at the current handle with the item by reference, and FindRow
        /// runs only on a mismatch.
        /// </summary>
        void RefreshRowHandle(int currentRowHandle, object item) {
            if(dataProvider.GetRow(currentRowHandle) == item) return; 
            rowHandle = dataProvider.FindRow(item);
        }
        int GetSourceIndex(int currentRowHandle, object item) {
            RefreshRowHandle(currentRowHandle, item);
            return dataProvider.GetSourceRowIndex(rowHandle);
        }
        /// <summary>
        /// Requires a writable IList; a fixed-size list is accepted only for Edit, which replaces
        /// an element in place. For example, editing at source index 3 sets list[3] to the edited
        /// item and refreshes just that row, while Add and Delete shift positions and so refresh
        /// all data.
        /// </summary>
        void ApplyChanges(object itemsSource, DataChangeType dataChangeType, object item, int sourceIndex) {
            IList itemsList = itemsSource as IList;
            if(itemsList == null)
                throw new ArgumentException("Cannot apply changes to ItemsSource since it doesn’t implement IList. Process changes manually and set the ValidateItemEventArgs.AutoUpdateItemsSource property to false or use a IList source.");
            if(itemsList.IsReadOnly)
                throw new ArgumentException($"ItemsSource cannot be automatically updated since it is a read-only collection. Process changes manually and set the ValidateItemEventArgs.{nameof(ValidateItemEventArgs.AutoUpdateItemsSource)} property to false or use a non-read-only collection as ItemsSource.");
            if(itemsList.IsFixedSize && dataChangeType != DataChangeType.Edit)
                throw new ArgumentException($"Cannot add or remove items from a fixed-size {itemsList} collection. " +
                    $"Process changes manually and set the {nameof(ValidateItemEventArgs)}.{nameof(ValidateItemEventArgs.AutoUpdateItemsSource)} property to false or " +
                    $"use a non-fixed-size collection as a ItemsSource.");
            switch(dataChangeType) {
                case DataChangeType.Add:
                    itemsList.Add(item); break;
                case DataChangeType.Edit:
                    itemsList[sourceIndex] = item;
                    originalItem = item;
                    break;
                case DataChangeType.Delete:
                    itemsList.RemoveAt(sourceIndex); break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataChangeType));
            }
            if(dataChangeType == DataChangeType.Edit) {
                dataProvider.RefreshRow(rowHandle);
            }
            else {
                dataProvider.RefreshData();
            }
        }
        /// <summary>
        /// The local saveChanges is handed to the event with the other arguments. Afterwards it
        /// runs here only if the result is valid and asks for an items-source update. The method
        /// returns validity alone, whether or not anything was written.
        /// </summary>
        bool ValidateAndSaveChanges(object editItem, int sourceIndex, object context, DataChangeType dataChangeType) {
            var param = dataControl.RaiseValidateAndSave(editItem, sourceIndex, context, dataChangeType, saveChanges);
            if(param.IsValid && param.GetShouldUpdateItemsSource()) {
                saveChanges();
            }
            return param.IsValid;
            void saveChanges() => ApplyChanges(dataControl.ItemsSource, dataChangeType, editItem, sourceIndex);
        }
    }
}
