/*
 * Handler signature for the data form's whole-form validation event, taking sender and arguments.
 */
namespace DevExpress.Maui.DataForm {
	public delegate void DataFormValidationEventHandler(object sender, DataFormValidationEventArgs e);
}
