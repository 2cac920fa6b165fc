/*
 * Export formats; Png is 0 and the default for ImageEdit saves.
 */
namespace DevExpress.Maui.Editors {
	public enum ImageFormat {
		Png,
		Jpeg
	}
}
