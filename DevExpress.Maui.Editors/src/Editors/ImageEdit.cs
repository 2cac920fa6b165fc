/*
 * Bindable properties hold the source, crop frame and scale settings, while every edit and export
 * call is passed to the current Handler through two optional interfaces. When no handler is
 * attached, or it lacks an interface, edits do nothing, exports return null and
 * GetCropAreaCoordinates returns Rect.Zero. Each Source change cancels the token tied to the
 * previous image, and RaiseImageLoaded lets assembly code fire ImageLoaded. Appearance changes are
 * forwarded as InvalidateView.
 */
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Editors.Themes;
using System;
using System.IO;
using System.Threading;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors {
    /// <summary>
    /// An image editor: shows Source with a crop frame of the given shape and ratio; the image can
    /// be rotated, flipped, reset and saved (cropped or whole) through the platform handler.
    /// </summary>
    public class ImageEdit : View, IDXViewController, IAppearanceOwner {
        /// <summary>
        /// The callback runs only when the stored value changes, so assigning the same ImageSource
        /// instance again cancels nothing.
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(ImageEdit), null, propertyChanged: (b, o, n) => ((ImageEdit)b).OnSourceChanged());
        public static readonly BindableProperty CropAreaBorderColorProperty = BindableProperty.Create(nameof(CropAreaBorderColor), typeof(Color), typeof(ImageEdit), null);
        /// <summary>
        /// Border thickness defaults to 2 and the offset to 16; no validateValue callback limits
        /// either.
        /// </summary>
        public static readonly BindableProperty CropAreaBorderThicknessProperty = BindableProperty.Create(nameof(CropAreaBorderThickness), typeof(int), typeof(ImageEdit), 2);
        public static readonly BindableProperty CropAreaOffsetProperty = BindableProperty.Create(nameof(CropAreaOffset), typeof(int), typeof(ImageEdit), 16);
        public static readonly BindableProperty ScrimColorProperty = BindableProperty.Create(nameof(ScrimColor), typeof(Color), typeof(ImageEdit), null);
        /// <summary>
        /// Both ratio parts default to 1; nothing here rejects zero or negative values.
        /// </summary>
        public static readonly BindableProperty CropAreaRatioXProperty = BindableProperty.Create(nameof(CropAreaRatioX), typeof(int), typeof(ImageEdit), 1);
        public static readonly BindableProperty CropAreaRatioYProperty = BindableProperty.Create(nameof(CropAreaRatioY), typeof(int), typeof(ImageEdit), 1);
        public static readonly BindableProperty CropAreaShapeProperty = BindableProperty.Create(nameof(CropAreaShape), typeof(CropAreaShape), typeof(ImageEdit), CropAreaShape.Rectangle);
        /// <summary>
        /// Defaults to 5.0 and is passed on unchecked.
        /// </summary>
        public static readonly BindableProperty MaxScaleFactorProperty = BindableProperty.Create(nameof(MaxScaleFactor), typeof(double), typeof(ImageEdit), 5d);

        /// <summary>
        /// Holds the token source for the current Source; OnSourceChanged replaces it, so tokens
        /// issued earlier stay canceled and later readers get a fresh one.
        /// </summary>
        CancellationTokenSource imageLoading = new CancellationTokenSource();

        /// <summary>
        /// One appearance object per editor, built with a back reference to this instance and never
        /// replaced, since the property is get-only.
        /// </summary>
        public ImageEdit() {
            ActualAppearance = new ImageEditActualAppearance(this);
        }

        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public Color CropAreaBorderColor { get => (Color)GetValue(CropAreaBorderColorProperty); set => SetValue(CropAreaBorderColorProperty, value); }
        public int CropAreaBorderThickness { get => (int)GetValue(CropAreaBorderThicknessProperty); set => SetValue(CropAreaBorderThicknessProperty, value); }
        public int CropAreaOffset { get => (int)GetValue(CropAreaOffsetProperty); set => SetValue(CropAreaOffsetProperty, value); }
        public Color ScrimColor { get => (Color)GetValue(ScrimColorProperty); set => SetValue(ScrimColorProperty, value); }
        public int CropAreaRatioX { get => (int)GetValue(CropAreaRatioXProperty); set => SetValue(CropAreaRatioXProperty, value); }
        public int CropAreaRatioY { get => (int)GetValue(CropAreaRatioYProperty); set => SetValue(CropAreaRatioYProperty, value); }
        public CropAreaShape CropAreaShape { get => (CropAreaShape)GetValue(CropAreaShapeProperty); set => SetValue(CropAreaShapeProperty, value); }
        public double MaxScaleFactor { get => (double)GetValue(MaxScaleFactorProperty); set => SetValue(MaxScaleFactorProperty, value); }
        public ImageEditActualAppearance ActualAppearance { get; }

        public event EventHandler ImageLoaded;
        internal event EventHandler<DXViewInvalidateEventArgs> InvalidateView;
        /// <summary>
        /// The explicit interface event adds to and removes from the internal event, so both share
        /// a single invocation list.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { InvalidateView += value; }
            remove { InvalidateView -= value; }
        }
        /// <summary>
        /// Does nothing when no one subscribes; otherwise passes whether the theme changed to
        /// InvalidateView subscribers.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            InvalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }

        /// <summary>A new Source cancels the loading of the previous one.</summary>
        internal CancellationToken ImageLoadingCancellationToken => imageLoading.Token;
        /// <summary>
        /// Cancel must come before the replacement: once the field points to the new source, the
        /// old one can no longer be reached. If image A's token was read, then Source is set to B,
        /// A's token is canceled and B gets a new one.
        /// </summary>
        void OnSourceChanged() {
            imageLoading.Cancel();
            imageLoading = new CancellationTokenSource();
        }
        /// <summary>
        /// Fires ImageLoaded with empty arguments; when there are no subscribers nothing happens.
        /// </summary>
        internal void RaiseImageLoaded() => ImageLoaded?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// The as casts give null when Handler is null or does not implement the interface, which
        /// turns the public methods below into no-ops.
        /// </summary>
        IImageEditInteractor Interactor => Handler as IImageEditInteractor;
        IImageEditExporter Exporter => Handler as IImageEditExporter;
        public void RotateLeft() => Interactor?.RotateLeft();
        public void RotateRight() => Interactor?.RotateRight();
        public void FlipVertical() => Interactor?.FlipVertical();
        public void FlipHorizontal() => Interactor?.FlipHorizontal();
        public void SwitchCropAreaShape() => Interactor?.SwitchCropAreaShape();
        public void Reset() => Interactor?.Reset();
        /// <summary>
        /// Without an exporter this returns null; by default it writes PNG and applies the crop.
        /// </summary>
        public ImageSource SaveAsImageSource(ImageFormat imageFormat = ImageFormat.Png, bool crop = true) => Exporter?.SaveAsImageSource(imageFormat, crop);
        /// <summary>
        /// With no exporter the stream is left untouched.
        /// </summary>
        public void SaveAsStream(Stream stream, ImageFormat imageFormat = ImageFormat.Png, bool crop = true) => Exporter?.SaveAsStream(stream, imageFormat, crop);
        public string SaveAsBase64(ImageFormat imageFormat = ImageFormat.Png, bool crop = true) => Exporter?.SaveAsBase64(imageFormat, crop);
        /// <summary>
        /// Falls back to Rect.Zero when no exporter is available.
        /// </summary>
        public Rect GetCropAreaCoordinates() => Exporter?.GetCropAreaCoordinates() ?? Rect.Zero;
    }
}
