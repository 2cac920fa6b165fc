/*
 * Writes an IImageSource to a stream as PNG bytes by resolving it to a UIImage through the given
 * Maui context and copying the image's PNG data into the target stream. GetStreamAsync wraps this
 * in a new MemoryStream that is rewound afterwards, and both methods throw
 * InvalidOperationException when called on the main thread.
 */
using System;
using Microsoft.Maui;
using System.IO;
using System.Threading.Tasks;
using UIKit;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Storage;
using PointF = CoreGraphics.CGPoint;
using RectangleF = CoreGraphics.CGRect;
using SizeF = CoreGraphics.CGSize;

namespace DevExpress.Maui.Core.Internal {

    public static class ImageSourceExtensions {
        public static async Task WriteToStreamAsync(this IImageSource imageSource, IMauiContext mauiContext, Stream stream) {
            if (MainThread.IsMainThread) throw new InvalidOperationException("This method cannot be called from the main thread.");
            IImageSourceServiceResult<object>? platformImage = null;
            // When ON.iOS is true, the platform image is fetched inside
            // MainThread.InvokeOnMainThreadAsync and awaited; otherwise it is fetched on the
            // current thread.
            if (ON.iOS) 
                await MainThread.InvokeOnMainThreadAsync(async () => {
                platformImage = await imageSource.GetPlatformImageAsync(mauiContext);
                }); 
            else 
                platformImage = await imageSource.GetPlatformImageAsync(mauiContext);
            PlatformImageToPngStream((UIImage)platformImage!.Value!, stream);
        }
        public static async Task<MemoryStream> GetStreamAsync(this IImageSource imageSource, IMauiContext mauiContext) {
            var stream = new MemoryStream();
            await imageSource.WriteToStreamAsync(mauiContext, stream);
            // Rewinding lets the caller read the PNG data from the start without seeking.
            stream.Position = 0;
            return stream;
        }
        internal static void PlatformImageToPngStream(this UIImage image, Stream stream) {
            var data = image.AsPNG();
            data.AsStream().CopyTo(stream);
        }
        internal static void PlatformImageToJpegStream(this UIImage image, Stream stream) {
            var data = image.AsJPEG();
            data.AsStream().CopyTo(stream);
        }
    }
}
