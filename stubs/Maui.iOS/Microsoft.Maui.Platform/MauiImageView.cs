// Stand-in for Microsoft.Maui.Platform.MauiImageView (MAUI iOS): the UIImageView of an Image.
using UIKit;

namespace Microsoft.Maui.Platform;

public class MauiImageView : UIImageView
{
    readonly WeakReference<Microsoft.Maui.Handlers.IImageHandler> handler;
    public MauiImageView() { }
    public MauiImageView(Microsoft.Maui.Handlers.IImageHandler handler) => this.handler = new WeakReference<Microsoft.Maui.Handlers.IImageHandler>(handler);
}
