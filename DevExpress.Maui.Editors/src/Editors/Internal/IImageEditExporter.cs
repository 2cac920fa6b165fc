/*
 * Export contract ImageEdit gets by casting its Handler; each save takes a format and crop flag,
 * and a crop-area rectangle can be read.
 */
using Microsoft.Maui.Controls;
using System.IO;
using Microsoft.Maui;
namespace DevExpress.Maui.Editors.Internal {
	public interface IImageEditExporter {
		ImageSource SaveAsImageSource(ImageFormat imageFormat, bool crop);
		void SaveAsStream(Stream stream, ImageFormat imageFormat, bool crop);
		string SaveAsBase64(ImageFormat imageFormat, bool crop);
		Microsoft.Maui.Graphics.Rect GetCropAreaCoordinates();
	}
}
