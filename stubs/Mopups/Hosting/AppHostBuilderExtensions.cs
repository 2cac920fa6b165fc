// Stand-in for Mopups.Hosting.AppHostBuilderExtensions (Mopups): the MauiProgram call that turns popups on.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Mopups.Interfaces;
using Mopups.Services;

namespace Mopups.Hosting;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder)
    {
        builder.Services.TryAddSingleton(MopupService.Instance);
        return builder;
    }
}
