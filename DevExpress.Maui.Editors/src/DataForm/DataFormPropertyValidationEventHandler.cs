/*
 * Handler signature for the data form's per-property validation event, taking sender and
 * arguments.
 */
namespace DevExpress.Maui.DataForm {
	public delegate void DataFormPropertyValidationEventHandler(object sender, DataFormPropertyValidationEventArgs e);
}
