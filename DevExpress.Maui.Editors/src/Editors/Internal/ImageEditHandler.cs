/*
 * Connects the ImageEdit control to the native iOS image editor. It pushes crop-area appearance,
 * aspect ratio, shape, zoom limit and image into the platform view, and forwards rotate, flip and
 * export calls to it. ConnectHandler applies every setting once; after that, UpdateValue refreshes
 * only the setting tied to the changed property, and InvalidateView events reapply the appearance.
 * Each setter returns early when the platform view is disposed. Exports take the native editor's
 * current image, cropped or whole, and encode it as JPEG or PNG into a stream, an ImageSource or a
 * Base64 string.
 */
using System;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Editors.Internal;
using System.Threading;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors.Internal {
    public class ImageEditHandler : DXViewHandler<ImageEdit, DXImageEditor>, IImageEditExporter, IImageEditInteractor {
        protected override DXImageEditor CreateNativeView() {
            return new DXImageEditor();
        }

        /// <summary>
        /// Every initial value is pushed before the handler subscribes to InvalidateView, so the
        /// platform view is fully configured before an invalidation can reapply the appearance.
        /// </summary>
        protected override void ConnectHandler(DXImageEditor nativeView) {
            base.ConnectHandler(nativeView);
            UpdateAppearance();
            UpdateFrameType();
            UpdateAspectRatio();
            UpdateImageSource();
            UpdateMaxScaleFactor();
            VirtualView.InvalidateView += OnInvalidateView;
        }

        /// <summary>
        /// Removes the InvalidateView subscription added in ConnectHandler, so the virtual view
        /// keeps no reference to this handler after disconnect.
        /// </summary>
        protected override void DisconnectHandler(DXImageEditor nativeView) {
            VirtualView.InvalidateView -= OnInvalidateView;
            base.DisconnectHandler(nativeView);
        }

        /// <summary>
        /// Only the listed properties trigger a native refresh, but base.UpdateValue runs for every
        /// property, including the ones handled here.
        /// </summary>
        public override void UpdateValue(string property) {
            switch(property) {
                case nameof(ImageEdit.Source):
                    UpdateImageSource();
                    break;

                case nameof(ImageEdit.CropAreaBorderColor):
                case nameof(ImageEdit.CropAreaBorderThickness):
                case nameof(ImageEdit.CropAreaOffset):
                case nameof(ImageEdit.ScrimColor):
                    UpdateAppearance();
                    break;

                case nameof(ImageEdit.CropAreaRatioX):
                case nameof(ImageEdit.CropAreaRatioY):
                    UpdateAspectRatio();
                    break;

                case nameof(ImageEdit.CropAreaShape):
                    UpdateFrameType();
                    break;

                case nameof(ImageEdit.MaxScaleFactor):
                    UpdateMaxScaleFactor();
                    break;
            }
            base.UpdateValue(property);
        }

        private void OnInvalidateView(object sender, DXViewInvalidateEventArgs e) {
            UpdateAppearance();
        }

        /// <summary>
        /// Reads the four values from ActualAppearance; the colors are converted to UIColor, and
        /// the thickness and offset are copied unchanged.
        /// </summary>
        void UpdateAppearance() {
            if(PlatformView.IsDisposed())
                return;
            PlatformView.FrameColor = VirtualView.ActualAppearance.CropAreaBorderColor.ToUIColorDX();
            PlatformView.ScrimColor = VirtualView.ActualAppearance.ScrimColor.ToUIColorDX();
            PlatformView.FrameThickness = VirtualView.ActualAppearance.CropAreaBorderThickness;
            PlatformView.FrameOffset = VirtualView.ActualAppearance.CropAreaOffset;
        }

        void UpdateAspectRatio() {
            if(PlatformView.IsDisposed())
                return;
            PlatformView.AspectWidth = VirtualView.CropAreaRatioX;
            PlatformView.AspectHeight = VirtualView.CropAreaRatioY;
        }

        void UpdateFrameType() {
            if(PlatformView.IsDisposed())
                return;
            PlatformView.FrameType = VirtualView.CropAreaShape.ToDXFrameType();
        }

        void UpdateMaxScaleFactor() {
            if(PlatformView.IsDisposed())
                return;
            // The double from the virtual view is narrowed to the native nfloat type.
            PlatformView.MaxScaleFactor = (nfloat)VirtualView.MaxScaleFactor;
        }

        /// <summary>
        /// Because this is async void, callers such as Reset and ConnectHandler do not wait for the
        /// load, and the native image changes later.
        /// </summary>
        async void UpdateImageSource() {
            if(PlatformView.IsDisposed())
                return;
            // The token is captured before the await. If it is cancelled, WaitAsync throws
            // OperationCanceledException, which the empty catch absorbs, so neither the image nor
            // ImageLoaded is touched.
            CancellationToken token = this.VirtualView.ImageLoadingCancellationToken;
            // A null Source clears the native image at once and returns without raising
            // ImageLoaded.
            if(VirtualView.Source is null) {
                PlatformView.Image = null;
                return;
            }
            var imageEditor = this.PlatformView;
            try {
                if(!imageEditor.IsDisposed()) {
                    PlatformView.Image = await VirtualView.Source.ToPlatformImageAsync().WaitAsync(token);
                }
                VirtualView.RaiseImageLoaded();
            } catch(System.OperationCanceledException) {  }
        }

        public void RotateLeft() {
            if(!PlatformView.IsDisposed())
                PlatformView.LeftRotation();
        }

        public void RotateRight() {
            if(!PlatformView.IsDisposed())
                PlatformView.RightRotation();
        }

        public void FlipVertical() {
            if(!PlatformView.IsDisposed())
                PlatformView.VerticalFlip();
        }

        public void FlipHorizontal() {
            if(!PlatformView.IsDisposed())
                PlatformView.HorizontalFlip();
        }

        /// <summary>
        /// Changes only the virtual property. The native FrameType follows through UpdateFrameType,
        /// which UpdateValue calls for CropAreaShape.
        /// </summary>
        public void SwitchCropAreaShape() {
            if(VirtualView.CropAreaShape == CropAreaShape.Ellipse)
                VirtualView.CropAreaShape = CropAreaShape.Rectangle;
            else
                VirtualView.CropAreaShape = CropAreaShape.Ellipse;
        }

        /// <summary>
        /// Reloads the image from Source, which replaces whatever image the native editor currently
        /// holds.
        /// </summary>
        public void Reset() {
            UpdateImageSource();
        }

        /// <summary>
        /// FromStream keeps a factory instead of a stream, so SaveAsStream runs each time the image
        /// is loaded, and the export reflects the editor's state at that moment rather than at this
        /// call.
        /// </summary>
        public Microsoft.Maui.Controls.ImageSource SaveAsImageSource(ImageFormat imageFormat, bool crop) {
            return Microsoft.Maui.Controls.ImageSource.FromStream(() => {
                var ms = new System.IO.MemoryStream();
                SaveAsStream(ms, imageFormat, crop);
                // Rewinds the stream so the reader starts at the first encoded byte instead of at
                // the end of what was written.
                ms.Position = 0;
                return ms;
            });
        }

        public void SaveAsStream(System.IO.Stream stream, ImageFormat imageFormat, bool crop) {
            // With crop set, only the crop area is exported; otherwise the whole edited image is.
            var image = crop ? PlatformView.CropImage() : PlatformView.ExportImage();
            switch(imageFormat) {
                case ImageFormat.Jpeg:
                    image.PlatformImageToJpegStream(stream);
                    break;
                // Every format other than Jpeg, including any value added later, is written as
                // PNG.
                default:
                    image.PlatformImageToPngStream(stream);
                    break;
            }
        }

        /// <summary>
        /// The encoded bytes become one Base64 string; for example, 3 bytes become 4 characters.
        /// </summary>
        public string SaveAsBase64(ImageFormat imageFormat, bool crop) {
            using(System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                SaveAsStream(ms, imageFormat, crop);
                ms.Position = 0;
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Takes the crop rectangle from the native editor and copies it into a MAUI Rect with the
        /// same X, Y, width and height.
        /// </summary>
        public Microsoft.Maui.Graphics.Rect GetCropAreaCoordinates() {
            return this.PlatformView.CalculateCropTransformation().ToMauiRect();
        }
    }
}
