/*
 * Edit operations ImageEdit forwards to a handler implementing this interface.
 */
namespace DevExpress.Maui.Editors.Internal {
	public interface IImageEditInteractor {
		void RotateLeft();
		void RotateRight();
		void FlipVertical();
		void FlipHorizontal();
		void SwitchCropAreaShape();
		void Reset();
	}
}
