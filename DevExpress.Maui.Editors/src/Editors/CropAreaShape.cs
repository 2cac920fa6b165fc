/*
 * Crop frame shapes; ImageEdit defaults to Rectangle, not the zero Ellipse.
 */
namespace DevExpress.Maui.Editors {
	public enum CropAreaShape {
		Ellipse, 
		Rectangle
	}
}
