/*
 * Image view that reapplies the rendering mode whenever an image is set: template rendering unless
 * TintColor is clear, so that a tint colors the image.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
namespace DevExpress.Maui.Core.iOS.Internal;

public class WelveNexImageView : MauiImageView {
	public WelveNexImageView(IImageHandler imageHelper) : base(imageHelper) {
	}
	public override UIImage Image {
		get => base.Image;
		set { if (value == null) base.Image = null; else UpdateImage(value); }
	}
	/// <summary>
	/// When called with no argument, it re-renders the current image under the present TintColor.
	/// </summary>
	public void UpdateImage(UIImage image = null) {
		if (image == null)
			image = base.Image;
		if (image == null) {
			base.Image = null;
			return;
		}
		var imageRenderingMode = TintColor == UIColor.Clear ? UIImageRenderingMode.Automatic : UIImageRenderingMode.AlwaysTemplate;
		base.Image = image.ImageWithRenderingMode(imageRenderingMode);
	}
}
