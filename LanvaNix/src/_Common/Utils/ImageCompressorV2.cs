/*
 * Turns an image file or stream into a JPEG MemoryStream whose longer side is scaled to maxSize,
 * with pixels rotated or mirrored to match the image's orientation. GIF input is not re-encoded:
 * the caller's own stream comes back rewound. The stream pipeline decodes once through an SKCodec,
 * resizes, and then corrects orientation before encoding. Orientation comes from the EXIF IFD0 tag
 * or, failing that, from the codec's encoded origin. Intermediate bitmaps are scoped by using
 * declarations in the pipeline, and the input must be seekable because it is rewound repeatedly.
 */
using SkiaSharp;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using System.Numerics;
using Polly;

namespace LanvaNix._Common.Utils
{
    #region Methods

    public static class ImageCompressorV2
    {
        public static async Task<Stream> CompressImageAsync(string fileUrl, int quality = 100, int maxSize = 1920)
        {
            if (!File.Exists(fileUrl))
            {
                throw new FileNotFoundException("The specified image file does not exist.", fileUrl);
            }

            await using var inputStream = File.OpenRead(fileUrl);
            var compressed = await CompressImageAsync(inputStream, quality, maxSize);
            // Reference equality detects the GIF pass-through. Returning the file stream itself
            // would hand back a stream that the await using closes, so its bytes are copied out.
            // The copy holds the whole file because the pass-through rewound the stream.
            if (!ReferenceEquals(compressed, inputStream))
            {
                return compressed;
            }

            var copy = new MemoryStream();
            await inputStream.CopyToAsync(copy);
            copy.Position = 0;
            return copy;
        }

        public static async Task<Stream> CompressImageAsync(Stream inputStream, int quality = 100, int maxSize = 1920)
        {
            // These checks sit outside the try, so they reach the caller as
            // ArgumentOutOfRangeException rather than the wrapped Exception below.
            if (quality is < 1 or > 100)
            {
                throw new ArgumentOutOfRangeException(nameof(quality), "The specified quality is not in the valid range 1-100.");
            }

            if (maxSize < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(maxSize), "The specified maxSize must be greater than zero.");
            }

            inputStream.Position = 0; // Ensure the stream is at the beginning
            try
            {
                using var codec = SKCodec.Create(inputStream);
                if (codec == null)
                {
                    throw new Exception("Failed to create image codec, possibly due to an unsupported image format.");
                }

                // Callers receive their own stream here, not a fresh one, so disposing the result
                // also disposes the input.
                if (codec.EncodedFormat == SKEncodedImageFormat.Gif)
                {
                    inputStream.Position = 0; // Reset position for further processing
                    return inputStream;
                }
                
                using var bitmap = SKBitmap.Decode(codec);
                if (bitmap == null)
                {
                    throw new Exception("Failed to decode the image, possibly due to corruption or an unsupported format.");
                }

                // Resizing happens before orientation correction, so maxSize bounds both stored
                // sides and still holds after a quarter turn swaps them.
                using var resizedBitmap = ResizeImage(bitmap, maxSize);
                using var correctedBitmap = CorrectOrientation(inputStream, codec, resizedBitmap);
                return EncodeJpegImage(correctedBitmap, quality);
            }
            catch (Exception ex)
            {
                // Codec and decode failures alike come back as a plain Exception, with the
                // original exception as InnerException.
                throw new Exception("An error occurred while processing the image.", ex);
            }
        }

        /// <summary>
        /// Scales by the smaller of the two ratios, so both sides fit and the longer one meets
        /// maxSize. For example, 4000x3000 at 1920 gives min(0.48, 0.64) = 0.48 and so 1920x1440.
        /// If Resize returns null, the input bitmap itself is returned.
        /// </summary>
        private static SKBitmap ResizeImage(SKBitmap bitmap, int maxSize)
        {
            ArgumentNullException.ThrowIfNull(bitmap);
            var ratio = Math.Min((float)maxSize / bitmap.Width, (float)maxSize / bitmap.Height);
            var newWidth = (int)(bitmap.Width * ratio);
            var newHeight = (int)(bitmap.Height * ratio);
            var newImageInfo = new SKImageInfo(newWidth, newHeight);
            return bitmap.Resize(newImageInfo, new SKSamplingOptions(SKCubicResampler.Mitchell)) ?? bitmap;
        }

        /// <summary>
        /// The caller keeps ownership of the bitmap and receives a MemoryStream rewound to 0.
        /// quality was already checked to 1 to 100, so the int cast is lossless.
        /// </summary>
        private static Stream EncodeJpegImage(SKBitmap bitmap, long quality)
        {
            ArgumentNullException.ThrowIfNull(bitmap);
            using var image = SKImage.FromBitmap(bitmap);
            using var imageData = image.Encode(SKEncodedImageFormat.Jpeg, (int)quality);
            var outputStream = new MemoryStream();
            imageData.SaveTo(outputStream);
            outputStream.Position = 0;
            return outputStream;
        }
        
        private static SKBitmap CorrectOrientation(Stream inputStream, SKCodec codec, SKBitmap bitmap)
        {
            ArgumentNullException.ThrowIfNull(inputStream);
            ArgumentNullException.ThrowIfNull(codec);
            ArgumentNullException.ThrowIfNull(bitmap);
            
            SKBitmap? correctedBitmap = null;

            // Attempt to correct the orientation with the ExifIfd0 data.
            // If that fails, try to correct orientation with the fallback method using SkiaSharp's internal data.
            // Then, if that fails as well, returns the original bitmap without correcting orientation.
            if (!TryCorrectOrientationWithExifIfd0(inputStream, bitmap, out correctedBitmap) &&
                !TryCorrectOrientationWithSkiaSharp(codec, bitmap, out correctedBitmap))
            {
                correctedBitmap = bitmap; // Default to the original bitmap if correction fails
            }
            
            return correctedBitmap ?? bitmap;
        }
        
        private static bool TryCorrectOrientationWithExifIfd0(Stream inputStream, SKBitmap original, out SKBitmap? corrected)
        {
            ArgumentNullException.ThrowIfNull(inputStream);
            ArgumentNullException.ThrowIfNull(original);
            
            var exifIfd0directory = GetExifIfd0Directory(inputStream);
            // A missing directory or orientation tag leads CorrectOrientation to fall back to the
            // codec. GetExifIfd0Directory rewinds the stream itself before reading.
            if (exifIfd0directory == null || !exifIfd0directory.TryGetInt32(ExifDirectoryBase.TagOrientation, out var orientationVal))
            {
                corrected = null; // Explicitly assigning null for clarity
                return false;
            }
            
            // Enum.TryParse accepts any integer string, so a value above 8 becomes an undefined
            // member. That member draws an untransformed copy and still reports success.
            var orientation = Enum.TryParse(orientationVal.ToString(), out ExifOrientation result) ? result : ExifOrientation.Unspecified;
            return TryCorrectImageOrientation(orientation, original, out corrected);
        }
        
        private static bool TryCorrectOrientationWithSkiaSharp(SKCodec codec, SKBitmap original, out SKBitmap? corrected)
        {
            ArgumentNullException.ThrowIfNull(codec);
            ArgumentNullException.ThrowIfNull(original);
            
            // Origins outside the eight known ones map to Unspecified and produce no correction.
            return TryCorrectImageOrientation(codec.EncodedOrigin.ToExifOrientation(), original, out corrected);
        }
        
        /// <summary>
        /// Returns false with null for 0 and 1, so an EXIF value of 1 still lets CorrectOrientation
        /// try the codec's origin. Any other value returns true with a new bitmap sized for the
        /// output, which the caller owns. For example, 1920x1440 with RightSideTop yields
        /// 1440x1920.
        /// </summary>
        private static bool TryCorrectImageOrientation(ExifOrientation orientation, SKBitmap original, out SKBitmap? corrected)
        {
            // Check for no transformation needed
            if (orientation <= ExifOrientation.TopLeftSide)
            {
                corrected = null; // No transformation needed
                return false; // No corrections were made
            }
            
            var width = original.Width;
            var height = original.Height;
            CorrectDimensionsIfNeeded(orientation, ref width, ref height);

            var resized = new SKImageInfo(width, height);
            corrected = new SKBitmap(resized);
            using var canvas = new SKCanvas(corrected);
            TransformCanvas(canvas, original.Width, original.Height, orientation);
            canvas.DrawBitmap(original, 0, 0);

            return true; // Successfully corrected orientation
        }
        
        /// <summary>
        /// Orientations 2 to 4 use scales and rotations about the centre and keep the size. For
        /// quarter turns, the canvas translates and then rotates, so the source lands inside the
        /// swapped canvas. With RightSideTop and a 400x300 source, a point (x, y) goes to (300 - y,
        /// x), so (0,0) lands at (300,0) and (400,300) lands at (0,400). LeftSideBottom maps (x, y)
        /// to (y, 400 - x).
        /// </summary>
        private static void TransformCanvas(SKCanvas canvas, int width, int height, ExifOrientation orientation)
        {
            ArgumentNullException.ThrowIfNull(canvas);

            float halfWidth = width / 2f;
            float halfHeight = height / 2f;

            switch (orientation)
            {
                case ExifOrientation.TopRightSide: // Mirror horizontal
                    canvas.Scale(-1, 1, halfWidth, halfHeight);
                    break;
                case ExifOrientation.BottomRightSide: // Rotate 180
                    canvas.RotateDegrees(180, halfWidth, halfHeight);
                    break;
                case ExifOrientation.BottomLeftSide: // Mirror vertical
                    canvas.Scale(1, -1, halfWidth, halfHeight);
                    break;
                case ExifOrientation.LeftSideTop: // Mirror horizontal and rotate 270 CW (or 90 CCW)
                    canvas.Scale(-1, 1, halfHeight, halfWidth);
                    canvas.Translate(height, 0); // Assuming height corresponds to the new image's width
                    canvas.RotateDegrees(90);
                    break;
                case ExifOrientation.RightSideTop: // Rotate 90 CW
                    canvas.Translate(height, 0); // Assuming height corresponds to the new image's width
                    canvas.RotateDegrees(90);
                    break;
                case ExifOrientation.RightSideBottom: // Mirror vertical and rotate 90 CW
                    canvas.Scale(-1, 1, halfHeight, halfWidth);
                    canvas.Translate(0, width); // Assuming width corresponds to the new image's height
                    canvas.RotateDegrees(-90);
                    break;
                case ExifOrientation.LeftSideBottom: // Rotate 270 CW (or 90 CCW)
                    canvas.Translate(0, width); // Assuming width corresponds to the new image's height
                    canvas.RotateDegrees(-90);
                    break;
            }
        }
        
        /// <summary>
        /// Any exception is swallowed without reporting and yields null, so orientation handling
        /// moves to the codec fallback.
        /// </summary>
        private static ExifIfd0Directory? GetExifIfd0Directory(Stream inputStream)
        {
            try
            {
                inputStream.Position = 0;
                return ImageMetadataReader.ReadMetadata(inputStream).OfType<ExifIfd0Directory>().FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Orientations 5 to 8 involve a quarter turn, so the output takes swapped dimensions,
        /// while 1 to 4 keep theirs.
        /// </summary>
        private static void CorrectDimensionsIfNeeded(ExifOrientation orientation, ref int width, ref int height)
        {
            if (orientation is ExifOrientation.LeftSideTop
                or ExifOrientation.RightSideTop
                or ExifOrientation.RightSideBottom
                or ExifOrientation.LeftSideBottom)
            {
                (width, height) = (height, width);
            }
        }
        
        /// <summary>
        /// Maps SkiaSharp's origin onto the EXIF tag numbering, and any other value becomes
        /// Unspecified.
        /// </summary>
        private static ExifOrientation ToExifOrientation(this SKEncodedOrigin origin)
        {
            return origin switch
            {
                SKEncodedOrigin.TopLeft => ExifOrientation.TopLeftSide,
                SKEncodedOrigin.TopRight => ExifOrientation.TopRightSide,
                SKEncodedOrigin.BottomRight => ExifOrientation.BottomRightSide,
                SKEncodedOrigin.BottomLeft => ExifOrientation.BottomLeftSide,
                SKEncodedOrigin.LeftTop => ExifOrientation.LeftSideTop,
                SKEncodedOrigin.RightTop => ExifOrientation.RightSideTop,
                SKEncodedOrigin.RightBottom => ExifOrientation.RightSideBottom,
                SKEncodedOrigin.LeftBottom => ExifOrientation.LeftSideBottom,
                _ => ExifOrientation.Unspecified
            };
        }
        
        /// <summary>
        /// Numbered as the EXIF Orientation tag, so tag values parse straight into members and the
        /// &lt;= TopLeftSide test covers both 0 and 1.
        /// </summary>
        private enum ExifOrientation
        {
            Unspecified = 0,
            TopLeftSide = 1,   // Normal
            TopRightSide = 2,  // Mirror horizontal
            BottomRightSide = 3, // Rotate 180
            BottomLeftSide = 4, // Mirror vertical
            LeftSideTop = 5,  // Mirror horizontal and rotate 270 CW
            RightSideTop = 6, // Rotate 90 CW
            RightSideBottom = 7, // Mirror horizontal and rotate 90 CW
            LeftSideBottom = 8 // Rotate 270 CW
        }
    }
    #endregion
}
