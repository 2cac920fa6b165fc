/*
 * Handler signature for the data form's property-generation event, taking sender and arguments.
 */
namespace DevExpress.Maui.DataForm {
	public delegate void DataFormPropertyGenerationEventHandler(object sender, DataFormPropertyGenerationEventArgs e);
}
