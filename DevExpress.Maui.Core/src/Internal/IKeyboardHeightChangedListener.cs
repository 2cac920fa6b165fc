/*
 * Implemented by objects told, without arguments, that the keyboard height changed.
 */
namespace DevExpress.Maui.Core.Internal {
	public interface IKeyboardHeightChangedListener {
		void OnKeyboardHeightChanged();
	}
}
