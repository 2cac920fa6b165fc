/*
 * Supplies the steps CrudHelper chains to open a detail form: create a fresh item for a new-item
 * form, pick and initialize a view model, build form content bound to that view model, and push it
 * as a page. The methods keep no state and are meant to run in that order, because content is
 * bound to a view model that must already be initialized.
 */
using System;
using System.Dynamic;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Core.Internal {
    public static class CrudFormCreator {
        public static object CreateNewItem(object itemsSource) {
            try {
                return DataGridDataProvider.TryCreateInstanceOfRowType(itemsSource);
            }
            catch(Exception ex) {
                // If the data provider cannot build a row instance, the failure is rewrapped so
                // the caller learns to supply the item through the view-model event instead.
                throw new InvalidOperationException("Cannot create an item instance to be edited in the detail form. Handle the CreateDetailFormViewModel event and set the DetailEditFormViewModel.Item property to an item instance.", ex);
            }
        }
        public static DetailFormViewModelBase CreateViewModel(object item, DetailFormType detailFormType) {
            // View gets the read-only view model. Edit, New and any unlisted value get the edit
            // view model, whose new-item flag is true only for New.
            switch(detailFormType) {
                case DetailFormType.View: return new DetailFormViewModel(item);
                case DetailFormType.Edit:
                case DetailFormType.New:
                default: return new DetailEditFormViewModel(item, (detailFormType == DetailFormType.New));
            }
        }
        public static void InitViewModel(DetailFormViewModelBase viewModel, DetailFormViewModelBase parentViewModel, DetailFormOwner detailFormOwner, ExpandoObject unboundData) {
            ((IDetailFormViewModel)viewModel).Initialize(detailFormOwner, unboundData, parentViewModel);
        }
        public static object InitContent(DetailFormViewModelBase viewModel, Func<object> contentCreator) {
            object createdContent = contentCreator();
            var contentBindableObject = createdContent as BindableObject;
            if(contentBindableObject != null)
                contentBindableObject.BindingContext = viewModel;
            return createdContent;
        }
        public static void Navigate(object content, Func<bool> navigating, Action<Page> navigate) {
            // The callback can cancel the form: when it returns false, nothing is pushed.
            if(navigating()) {
                var page = content as Page;
                // Content that is not a Page is wrapped in a new ContentPage; if it is not a View
                // either, that page gets null content.
                if(page == null) {
                    page = new ContentPage();
                    ((ContentPage)page).Content = content as View;
                }
                navigate(page);
            }
        }
    }
}
