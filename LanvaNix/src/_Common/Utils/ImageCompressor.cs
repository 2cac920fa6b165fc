/*
 * Turns an encoded image stream into a JPEG MemoryStream. Images are shrunk first when their
 * longer side exceeds a limit, or always when an explicit target size is given. Both public entry
 * points read the EXIF IFD0 directory, rewind the stream and decode it to a bitmap. The bitmap
 * then passes to ResizeAndCompress and on to the bitmap overload of CompressImage, and each step
 * disposes the bitmap it received. Orientation from the EXIF tag is applied only after resizing,
 * so the size limit is judged on the stored pixel layout. The input stream must be seekable,
 * because its position is reset several times.
 */
using SkiaSharp;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using System.Numerics;
using Polly;
using LanvaNix.ExtensionMethods;

namespace LanvaNix._Common.Utils
{
    #region Methods

    public static class ImageCompressor
    {
        /// <summary>
        /// Only the longer side is compared with maxSizeThreshold, and a square image counts as
        /// landscape.
        /// </summary>
        public static Stream CompressImage(Stream inputStream, int quality, int maxSizeThreshold = 1920)
        {
            if (maxSizeThreshold <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxSizeThreshold), "Max size threshold must be greater than zero.");
            }

            if (quality is < 0 or > 100)
            {
                throw new ArgumentOutOfRangeException(nameof(quality), "Quality should be between 0 and 100.");
            }
            
            // A metadata failure yields null, and the image is then encoded without any rotation.
            var exifIfd0directory = GetExifSubIfdDirectory(inputStream);
            inputStream.Position = 0;
            
            var bitmap = DecodeImage(inputStream);
            var isPortrait = bitmap.Height > bitmap.Width;
            // Zero means no resize and selects the direct path below. With the default limit, a
            // 1600x1200 image gives 0 and a 4000x3000 one gives 1920.
            var requireResize = DetermineTargetSize(bitmap, isPortrait, maxSizeThreshold);

            
            if (requireResize <= 0)
            {
                return CompressImage(bitmap, quality, exifIfd0directory);
            }

            return ResizeAndCompress(bitmap, requireResize, isPortrait, quality, exifIfd0directory);
        }

        /// <summary>
        /// Scales so the longer side equals targetSize whatever the source size, with no threshold
        /// test. quality is not range-checked on this path.
        /// </summary>
        public static Stream ResizeImage(Stream inputStream, int targetSize, int quality)
        {
            if (targetSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(targetSize), "Target size must be greater than zero.");
            }
            
            var exifIfd0directory = GetExifSubIfdDirectory(inputStream);
            inputStream.Position = 0;
            
            var bitmap = DecodeImage(inputStream);
            var isPortrait = bitmap.Height > bitmap.Width;
            return ResizeAndCompress(bitmap, targetSize, isPortrait, quality, exifIfd0directory);
        }

        private static int DetermineTargetSize(SKBitmap bitmap, bool isPortrait, int maxSizeThreshold)
        {
            if ((isPortrait && bitmap.Height > maxSizeThreshold) || (!isPortrait && bitmap.Width > maxSizeThreshold))
            {
                return maxSizeThreshold;
            }

            return 0;
        }

        private static Stream ResizeAndCompress(SKBitmap bitmap, int targetSize, bool isPortrait, int quality,
            ExifIfd0Directory? exifSub)
        {
            if (targetSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(targetSize), "Target size must be greater than zero.");
            }

            // aspectRatio is always the short side over the long side, so the long side becomes
            // targetSize: 4000x3000 at 1920 gives 0.75 and so 1920x1440, while 3000x4000 gives
            // 1440x1920. The int casts truncate.
            var aspectRatio = isPortrait
                ? (float)bitmap.Width / bitmap.Height
                : (float)bitmap.Height / bitmap.Width;
            var targetHeight = isPortrait ? targetSize : (int)(targetSize * aspectRatio);
            var targetWidth = isPortrait ? (int)(targetSize * aspectRatio) : targetSize;

            var newImageInfo = new SKImageInfo(targetWidth, targetHeight);
            var resizedBitmap = bitmap.Resize(newImageInfo, new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear));
            // The source is released once the resized copy exists, and CompressImage then owns and
            // disposes the copy.
            bitmap.Dispose();
            return CompressImage(resizedBitmap, quality, exifSub);
        }

        /// <summary>
        /// Takes ownership of the bitmap and disposes it, along with any bitmap replaced by
        /// rotation. The result is a new MemoryStream rewound to 0, and the caller must dispose it.
        /// </summary>
        private static Stream CompressImage(SKBitmap bitmap, int quality, ExifIfd0Directory? exifSub)
        {
            if (exifSub != null)
            {
                // CorrectRotation may return a new bitmap. The one passed in is then disposed here,
                // as nothing else holds it.
                var corrected = CorrectRotation(bitmap, exifSub);
                if (corrected != bitmap) bitmap.Dispose();
                bitmap = corrected;
            }

            using var image = SKImage.FromBitmap(bitmap);
            var data = image.Encode(SKEncodedImageFormat.Jpeg, quality);
            var outputStream = new MemoryStream();
            data.SaveTo(outputStream);
            outputStream.Seek(0, SeekOrigin.Begin);

            data.Dispose();
            bitmap.Dispose();
            return outputStream;
        }

        /// <summary>
        /// Returns the same instance when the orientation tag is absent or drawing throws.
        /// Otherwise it returns a newly drawn bitmap, even for orientation 0 or 1, where the copy
        /// is unchanged. The caller compares references to decide whether to dispose the original.
        /// </summary>
        private static SKBitmap CorrectRotation(SKBitmap bitmap, ExifIfd0Directory exifIfd0Directory)
        {
            try
            {
                if (exifIfd0Directory != null &&
                    exifIfd0Directory.TryGetInt32(ExifDirectoryBase.TagOrientation, out var orientationVal))
                {
                    // Enum.TryParse accepts any integer string, so a tag above 8 becomes an
                    // undefined member and reaches the default branch, which draws an
                    // untransformed copy.
                    var orientation = Enum.TryParse(orientationVal.ToString(), out ExifOrientation result) ? result : ExifOrientation.Unspecified;

                    // Orientations 5-8 turn the image a quarter, so the output takes the swapped
                    // width and height. Each quarter turn is about the point that moves the source's
                    // centre onto the output's centre.
                    var rotated = orientation is >= ExifOrientation.Rotated90CounterClockwiseFlippedHorizontally and <= ExifOrientation.Rotated90Clockwise
                        ? new SKBitmap(bitmap.Height, bitmap.Width, false)
                        : new SKBitmap(bitmap.Width, bitmap.Height, false);
                    using var canvas = new SKCanvas(rotated);

                    var middleWidth = bitmap.Width / 2f;
                    var middleHeight = bitmap.Height / 2f;
                    switch (orientation)
                    {
                        case ExifOrientation.FlippedHorizontally:
                            canvas.Scale(-1, 1, middleWidth, middleHeight);
                            break;
                        case ExifOrientation.UpsideDown:
                            canvas.RotateDegrees(180, middleWidth, middleHeight);
                            break;
                        case ExifOrientation.FlippedVertically:
                            canvas.Scale(1, -1, middleWidth, middleHeight);
                            break;
                        case ExifOrientation.Rotated90CounterClockwiseFlippedHorizontally:
                            canvas.RotateDegrees(-90, middleWidth, middleWidth);
                            canvas.Scale(-1, 1, middleWidth, middleHeight);
                            break;
                        case ExifOrientation.Rotated90CounterClockwise:
                            canvas.RotateDegrees(90, middleHeight, middleHeight);
                            break;
                        case ExifOrientation.Rotated90ClockwiseFlippedHorizontally:
                            canvas.RotateDegrees(90, middleHeight, middleHeight);
                            canvas.Scale(-1, 1, middleWidth, middleHeight);
                            break;
                        case ExifOrientation.Rotated90Clockwise:
                            canvas.RotateDegrees(-90, middleWidth, middleWidth);
                            break;
                        case ExifOrientation.Unspecified:
                        case ExifOrientation.Normal:
                        default:
                            // 1: Normal
                            // Do nothing
                            break;
                    }

                    canvas.DrawBitmap(bitmap, 0, 0);

                    return rotated;
                }

                return bitmap;
            }
            catch (Exception ex)
            {
                // The error is reported as non-fatal and the unrotated bitmap is returned, so
                // compression still goes ahead.
                ex.ReportNonFatalException();

                return bitmap;
            }
        }

        /// <summary>
        /// Returns the first EXIF IFD0 directory, or null when there is none or reading throws. Any
        /// exception is reported and swallowed.
        /// </summary>
        private static ExifIfd0Directory? GetExifSubIfdDirectory(Stream inputStream)
        {
            try
            {
                inputStream.Position = 0;
                return ImageMetadataReader.ReadMetadata(inputStream)
                    .OfType<ExifIfd0Directory>()
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();

                return null;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when SkiaSharp cannot decode the data, so callers never
        /// receive a null bitmap.
        /// </summary>
        private static SKBitmap DecodeImage(Stream inputStream)
        {
            inputStream.Position = 0;
            var bitmap = SKBitmap.Decode(inputStream);
            if (bitmap == null)
                throw new InvalidOperationException("Failed to decode the image.");
            return bitmap;
        }

        /// <summary>
        /// Numbered as the EXIF Orientation tag, 1 to 8, with 0 for a missing value. The dimension
        /// swap in CorrectRotation relies on 5 to 8 being contiguous.
        /// </summary>
        public enum ExifOrientation
        {
            Unspecified = 0,
            Normal = 1,
            FlippedHorizontally = 2,
            UpsideDown = 3,
            FlippedVertically = 4,
            Rotated90CounterClockwiseFlippedHorizontally = 5,
            Rotated90CounterClockwise = 6,
            Rotated90ClockwiseFlippedHorizontally = 7,
            Rotated90Clockwise = 8
        }
    }
    #endregion
}
