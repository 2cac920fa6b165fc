/*
 * Turns a MAUI ImageSource into a UIKit UIImage and passes it to a callback by one of two routes.
 * The dispatcher overload awaits ToPlatformImageAsync, which resolves the source through the Maui
 * context that ViewHelper finds for it, then runs the callback through the dispatcher. The handler
 * overload wraps handler, source and callback in ImageLoaderSetter and lets MAUI's
 * ImageSourcePartLoader load the image and deliver it through SetImageSource.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;

namespace DevExpress.Maui.Core.Internal {
    public static class ImageConverter {
        /// <summary>
        /// Serves as both the setter and the image part the loader asks for: it reports no
        /// animation, ignores loading-state changes and forwards the loaded image to the completion
        /// callback.
        /// </summary>
        class ImageLoaderSetter : IImageSourcePartSetter, IImageSourcePart {
            readonly IElementHandler handler;
            readonly IImageSource imageSource;
            readonly Action<UIImage> completion;
            public IElementHandler Handler { get { return handler; } }
            public IImageSourcePart ImageSourcePart { get { return this; } }
            public IImageSource Source { get { return imageSource; } }
            public bool IsAnimationPlaying { get { return false; } }
            #pragma warning disable CS8618
            public ImageLoaderSetter(IElementHandler handler, IImageSource imageSource, Action<UIImage> completion) {
                this.completion = completion;
                this.handler = handler;
                this.imageSource = imageSource;
            }
            public void SetImageSource(object platformImage) {
                completion((UIImage)platformImage);
            }
            public void UpdateIsLoading(bool isLoading) {
            }
        }

        static async Task SetPlatformImageCoreAsync(IDispatcher dispatcher, ImageSource imageSource, Action<UIImage> setImageAction) {
            var img = await ToPlatformImageAsync(imageSource);
            var im = img;
            // The callback runs through the dispatcher, so it may touch UI state; a null result
            // from ToPlatformImageAsync is still passed to it.
            await dispatcher.DispatchAsync(() => {
                setImageAction(im);
            });
        }
        public static Task SetPlatformImageAsync(IDispatcher dispatcher, ImageSource imageSource, Action<UIImage> setImageAction) {
            return SetPlatformImageCoreAsync(dispatcher, imageSource, setImageAction);
        }
        public static Task SetPlatformImageAsync(IElementHandler handler, ImageSource imageSource, Action<UIImage> setImageAction) {
            var loader = new ImageSourcePartLoader(new ImageLoaderSetter(handler, imageSource, setImageAction));
            return loader.UpdateImageSourceAsync();
        }
        public static async Task<UIImage?> ToPlatformImageAsync(this ImageSource imageSource) {
            // Yields null when the source is null, when no Maui context is found for it, or when
            // the platform result is missing or is not a UIImage.
            if (imageSource == null) 
                return null;
            var mauiContext = ViewHelper.GetMauiContext(imageSource);
            if (mauiContext == null)
                return null;
            var platformImage = await imageSource.GetPlatformImageAsync(mauiContext);
            return platformImage?.Value as UIImage;
        }
    }
}
