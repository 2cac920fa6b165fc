// Stand-in for CommunityToolkit.Maui.AppBuilderExtensions (CommunityToolkit.Maui and its MediaElement):
// the calls a MauiProgram makes to turn the toolkit on.
using CommunityToolkit.Maui.ApplicationModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder)
    {
        builder.Services.TryAddSingleton<IBadge>(Badge.Default);
        return builder;
    }

    public static MauiAppBuilder UseMauiCommunityToolkitMediaElement(this MauiAppBuilder builder) => builder;
}
