/*
 * Adapts an edit-row view model to ICellDataProvider. Reads, writes and errors are all keyed by
 * field name alone, and the visibleIndex argument is ignored. SetValue passes back the string that
 * the view model's SetValue returns.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;
namespace DevExpress.Maui.DataGrid.Internal {
    class EditFormCellDataProvider : ICellDataProvider {
        EditRowViewModel viewModel;
        public EditFormCellDataProvider(EditRowViewModel viewModel) {
            this.viewModel = viewModel;
        }
        object ICellDataProvider.GetValue(string fieldName, int visibleIndex) {
            return viewModel.Values[fieldName];
        }
        string ICellDataProvider.SetValue(string fieldName, int visibleIndex, object value) {
            return viewModel.SetValue(fieldName, value);
        }
        string ICellDataProvider.GetError(string fieldName, int visibleIndex) {
            return viewModel.GetError(fieldName);
        }
    }
}
