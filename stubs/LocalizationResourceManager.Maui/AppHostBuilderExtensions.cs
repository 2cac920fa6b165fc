// Stand-in for LocalizationResourceManager.Maui.AppHostBuilderExtensions (LocalizationResourceManager.Maui):
// the MauiProgram call that registers the app's resources and the manager.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Maui.Hosting;

namespace LocalizationResourceManager.Maui;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder UseLocalizationResourceManager(this MauiAppBuilder builder, Action<ILocalizationSettings> settings)
    {
        ArgumentNullException.ThrowIfNull(settings);
        settings(LocalizationResourceManager.Instance);
        builder.Services.TryAddSingleton<ILocalizationResourceManager>(LocalizationResourceManager.Instance);
        return builder;
    }
}
