/*
 * Contract with two operations, Commit and UpdateValidation, for an edit form.
 */
namespace DevExpress.Maui.DataGrid.Internal {
	public interface IEditFormController {
		void Commit();
		void UpdateValidation();
	}
}
