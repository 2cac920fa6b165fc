using DevExpress.Maui.Core.iOS.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The image handler of DXImage: the MAUI image mapping plus TintColor, which recolours a
	/// WelveNexImageView's image.
	/// </summary>
	public class DXImageHandler : ImageHandler {
		public static readonly IPropertyMapper<DXImage, DXImageHandler> DXImageMapper = new PropertyMapper<DXImage, DXImageHandler>(Mapper) {
			[nameof(DXImage.TintColor)] = MapTintColor,
		};
		public DXImageHandler() : base(DXImageMapper) { }
		public static void MapTintColor(DXImageHandler handler, DXImage image) {
			if(handler.PlatformView is WelveNexImageView view) {
				view.TintColor = image.TintColor?.ToPlatform() ?? UIKit.UIColor.Clear;
				view.UpdateImage();
			}
		}
	}
}
