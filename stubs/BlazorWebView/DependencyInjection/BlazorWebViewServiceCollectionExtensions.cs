// Stand-in for Microsoft.Extensions.DependencyInjection.BlazorWebViewServiceCollectionExtensions (the MAUI
// Blazor web view): the MauiProgram call that registers the web view's services.
namespace Microsoft.Extensions.DependencyInjection;

public static class BlazorWebViewServiceCollectionExtensions
{
    public static IServiceCollection AddMauiBlazorWebView(this IServiceCollection services) =>
        services.AddBlazorWebView();
}
