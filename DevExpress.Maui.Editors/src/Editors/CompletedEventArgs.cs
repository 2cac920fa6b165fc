/*
 * Handler signature for an editor's completed event, taking sender and arguments.
 */
using DevExpress.Maui.Editors;
namespace DevExpress.Maui.Editors {
	public delegate void CompletedEventHandler(object sender, CompletedEventArgs e);
}
