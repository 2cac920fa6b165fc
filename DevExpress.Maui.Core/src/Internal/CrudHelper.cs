/*
 * Opens view, edit and new-item detail forms for a grid. It reads the grid's state only through
 * delegates passed to the constructor, so every call sees the current items source, templates and
 * navigation. Each public entry point returns quietly when there is no items source and otherwise
 * goes to ShowAnyForm. ShowAnyForm resolves the item, lets the host supply a view model, wires an
 * owner that later saves or deletes the row, creates content from the matching template and pushes
 * it as a page. A nested helper clears the form's binding context once the grid's page is
 * navigated to again.
 */
using System;
using System.Dynamic;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Core.Internal {
    public class CrudHelper {
        Func<object> getItemsSource;
        Func<int, object> getRowItem;
        Func<IDataGridDataProvider> getDataGridDataProvider;
        Func<DataTemplate> getDetailEditFormTemplate;
        Func<DataTemplate> getDetailFormTemplate;
        Func<DataTemplate> getDetailNewItemFormTemplate;
        Func<INavigation> getNavigation;
        Func<IDataGrid> getDataGrid;
        Func<int, ExpandoObject> getUnboundDataForRow;
        Func<object, DetailFormType, DetailFormViewModelBase> raiseCreateDetailFormViewModel;
        Func<object, DetailFormViewModelBase, DetailFormType, bool> raiseDetailFormShowing;
        public CrudHelper(Func<object> getItemsSource, Func<int, object> getRowItem,
            Func<object, DetailFormType, DetailFormViewModelBase> raiseCreateDetailFormViewModel, Func<IDataGridDataProvider> getDataGridDataProvider,
            Func<object, DetailFormViewModelBase, DetailFormType, bool> raiseDetailFormShowing,
            Func<DataTemplate> getDetailEditFormTemplate, Func<DataTemplate> getDetailFormTemplate, Func<DataTemplate> getDetailNewItemFormTemplate,
            Func<INavigation> getNavigation, Func<IDataGrid> getDataGrid, Func<int, ExpandoObject> getUnboundDataForRow) {
            this.getItemsSource = getItemsSource;
            this.getRowItem = getRowItem;
            this.raiseCreateDetailFormViewModel = raiseCreateDetailFormViewModel;
            this.getDataGridDataProvider = getDataGridDataProvider;
            this.raiseDetailFormShowing = raiseDetailFormShowing;
            this.getDetailEditFormTemplate = getDetailEditFormTemplate;
            this.getDetailNewItemFormTemplate = getDetailNewItemFormTemplate;
            this.getDetailFormTemplate = getDetailFormTemplate;
            this.getNavigation = getNavigation;
            this.getDataGrid = getDataGrid;
            this.getUnboundDataForRow = getUnboundDataForRow;
        }
        public void ShowDetailForm(int itemHandle, bool animated) {
            if(getItemsSource() == null) return;
            ShowAnyForm(itemHandle, DetailFormType.View, animated, null, null);
        }
        public void ShowDetailEditForm(int itemHandle, bool animated) {
            ShowDetailEditForm(itemHandle, animated, null, null);
        }
        public void ShowDetailEditForm(int itemHandle, bool animated, DetailFormOwner detailFormOwner, DetailFormViewModelBase parentViewModel) {
            if(getItemsSource() == null) return;
            ShowAnyForm(itemHandle, DetailFormType.Edit, animated, detailFormOwner, parentViewModel);
        }
        public void ShowDetailNewItemForm(bool animated) {
            if(getItemsSource() == null) return;
            // A new-item form has no row, so -1 stands in for the handle and the item starts as
            // null.
            ShowAnyForm(-1, DetailFormType.New, animated, null, null);
        }
        void ShowAnyForm(int itemHandle, DetailFormType detailFormType, bool animated, DetailFormOwner detailFormOwner, DetailFormViewModelBase parentViewModel) {
            // For New the row lookup is skipped, so the host's view-model event receives a null
            // item.
            object item = detailFormType == DetailFormType.New ? null : getRowItem(itemHandle);
            var newItem = item;
            // A view model returned by the host's handler takes precedence. Only when the handler
            // returns null is a default built, and for New that is the one place a fresh item is
            // created from the items source.
            DetailFormViewModelBase viewModel = raiseCreateDetailFormViewModel(item, detailFormType) ??
                CrudFormCreator.CreateViewModel(newItem ?? (newItem = CrudFormCreator.CreateNewItem(getItemsSource())), detailFormType);
            // An owner passed in, as when DetailFormOwner reopens an edit form, is reused so its
            // refreshed row handle and item carry over; otherwise a new owner is built for this
            // row.
            CrudFormCreator.InitViewModel(viewModel, parentViewModel, detailFormOwner ?? new DetailFormOwner(getDataGrid(), getDataGridDataProvider(), item, itemHandle), getUnboundDataForRow(itemHandle));
            var content = CrudFormCreator.InitContent(viewModel, () => CreateDetailFormContent(detailFormType));
            // The grid's page can be found only when the grid is an Element. The resetter hooks
            // that page so the form stops binding to the view model once the grid's page is shown
            // again.
            if(getDataGrid() is Element element) {
                new BindingContextDeferredResetter(GetPageForElement(element), content);
            }
            // The showing handler may return false to cancel; the page is pushed only when it
            // returns true.
            CrudFormCreator.Navigate(content,
                () => raiseDetailFormShowing(content, viewModel, detailFormType),
                page => getNavigation().PushAsyncDX(page, animated));
        }
        /// <summary>
        /// Walks up Parent links to the nearest Page ancestor and returns null when there is none,
        /// in which case the resetter does nothing.
        /// </summary>
        Page GetPageForElement(Element element) {
            while(element != null) {
                if(element is Page page) return page;
                element = element.Parent;
            }
            return null;
        }
        /// <summary>
        /// Uses the template that matches the form type. A missing template or null content falls
        /// back to a runtime service, and a failure there is reported as a load error that names
        /// the templates to set.
        /// </summary>
        object CreateDetailFormContent(DetailFormType detailFormType) {
            object content;
            switch(detailFormType) {
                case DetailFormType.New: content = getDetailNewItemFormTemplate()?.CreateContent(); break;
                case DetailFormType.Edit: content = getDetailEditFormTemplate()?.CreateContent(); break;
                case DetailFormType.View: content = getDetailFormTemplate()?.CreateContent(); break;
                default: throw new ArgumentException("InternalException: Unknown DetailFormType.");
            }
            if(content != null) return content;
            try {
                content = DynamicServices.CrudDetailFormService.CreateDetailFormContent(detailFormType);
            }
            catch(Exception ex) {
                throw new System.IO.FileLoadException("Assembly DevExpress.Maui.Editors is not loaded. Set DetailFormTemplate and DetailEditFormTemplate properties or include DevExpress.Maui.Editors in your project references.", ex);
            }
            return content;
        }
        /// <summary>
        /// One-shot helper: it subscribes only when the content is a BindableObject and a page was
        /// found. On the first NavigatedTo it clears the binding context and unsubscribes, which
        /// also drops the page's reference to it.
        /// </summary>
        class BindingContextDeferredResetter {
            BindableObject content;
            Page page;
            public BindingContextDeferredResetter(Page page, object content) {
                this.content = content as BindableObject;
                this.page = page;
                if(this.content != null && this.page != null) {
                    page.NavigatedTo += OnNavigatedTo;
                }
            }
            void OnNavigatedTo(object sender, System.EventArgs e) {
                content.BindingContext = null;
                page.NavigatedTo -= OnNavigatedTo;
            }
        }
    }
}
