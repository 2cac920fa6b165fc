using LanvaNix._Common.Utils;
using SkiaSharp;
using Xunit;

namespace LanvaNix.Tests.Media;

/// <summary>ImageCompressorV2 (what an upload goes through): the image is fitted to the size, keeping its ratio, and turned upright by its EXIF orientation.</summary>
public class ImageResizeTests
{
    private static MemoryStream Jpeg(int width, int height, ushort? exifOrientation = null)
    {
        var jpeg = new MemoryStream();
        using (var bitmap = new SKBitmap(width, height))
        {
            bitmap.Erase(SKColors.Orange);
            // The top left quarter is blue, so where it lands shows how the image was turned.
            using (var canvas = new SKCanvas(bitmap)) canvas.DrawRect(0, 0, width / 2f, height / 2f, new SKPaint { Color = SKColors.Blue });
            bitmap.Encode(jpeg, SKEncodedImageFormat.Jpeg, 90);
        }
        if (exifOrientation is not { } o) return new MemoryStream(jpeg.ToArray());
        // An APP1 segment right after the start marker: "Exif", a big-endian TIFF header and one IFD0 entry, the orientation.
        byte[] app1 = [0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8,
            0, 1, 0x01, 0x12, 0, 3, 0, 0, 0, 1, (byte)(o >> 8), (byte)o, 0, 0, 0, 0, 0, 0];
        var bytes = jpeg.ToArray();
        return new MemoryStream([.. bytes[..2], .. app1, .. bytes[2..]]);
    }

    [Theory]
    [InlineData(3000, 1000, null, 1920, 640)]
    [InlineData(1000, 3000, null, 640, 1920)]
    [InlineData(400, 200, (ushort)6, 960, 1920)]
    public async Task The_image_fits_the_size_keeping_its_ratio_and_stands_upright(int width, int height, ushort? orientation, int expectedWidth, int expectedHeight)
    {
        using var result = await ImageCompressorV2.CompressImageAsync(Jpeg(width, height, orientation), 80, 1920);
        using var image = SKBitmap.Decode(result);

        Assert.Equal((expectedWidth, expectedHeight), (image.Width, image.Height));
    }

    /// <summary>ImageCompressor: a sideways stored photo (orientation 5-8) comes out upright in the swapped shape, its stored top left corner where the orientation puts it.</summary>
    [Theory]
    [InlineData(5, 10, 10)]
    [InlineData(6, 190, 10)]
    [InlineData(7, 190, 390)]
    [InlineData(8, 10, 390)]
    public void A_sideways_photo_turns_upright_into_the_swapped_shape(ushort orientation, int blueX, int blueY)
    {
        using var result = ImageCompressor.CompressImage(Jpeg(400, 200, orientation), 90);
        using var image = SKBitmap.Decode(result);

        Assert.Equal((200, 400), (image.Width, image.Height));
        Assert.True(image.GetPixel(blueX, blueY).Blue > 200, $"{image.GetPixel(blueX, blueY)} at {blueX},{blueY}");
    }

    [Fact]
    public async Task A_quality_out_of_range_is_refused() =>
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => ImageCompressorV2.CompressImageAsync(new MemoryStream(), 0));
}
