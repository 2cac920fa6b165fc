/*
 * Public contract for refreshing a form item control and recreating it.
 */
namespace DevExpress.Maui.Editors.Internal {
	public interface IFormItemConnector {
		void UpdateProperty(string propertyName);
		void UpdateAll();
		void OnBindingContextChanged();
		void RecreateControl();
	}
}
