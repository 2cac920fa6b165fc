// Stand-in for FFImageLoading.Maui.MauiAppBuilderExtensions (FFImageLoading.Maui): the MauiProgram call that
// registers the image service.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Maui.Hosting;

namespace FFImageLoading.Maui;

public static class MauiAppBuilderExtensions
{
    public static MauiAppBuilder UseFFImageLoading(this MauiAppBuilder builder)
    {
        builder.Services.TryAddSingleton<IImageService, ImageService>();
        return builder;
    }
}
