// Stand-in for MAUI's iOS alert presentation (UIAlertController): the window's services answer MAUI's dialog keys with the presenter, which shows the dialog and waits for its answer;
// and their handlers factory is the host's (HostHandlersFactory), as MAUI's iOS build makes platform views for its built-in views.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Maui.iOS.Hosting;

sealed class DialogServices(IServiceProvider inner, Func<WindowPresenter> presenter) : IServiceProvider, IKeyedServiceProvider
{
    IMauiHandlersFactory handlers;

    public object GetService(Type serviceType) => serviceType == typeof(IMauiHandlersFactory)
        ? handlers ??= new HostHandlersFactory(inner.GetRequiredService<IMauiHandlersFactory>())
        : inner.GetService(serviceType);

    public object GetKeyedService(Type serviceType, object serviceKey) => serviceKey switch
    {
        "Microsoft.Maui.Controls.DisplayAlert" => (Func<Page, AlertArguments, Task<bool>>)((_, a) =>
            presenter().Show(a, a.Result, $"{a.Title}: {a.Message} [{a.Accept} / {a.Cancel}]")),
        "Microsoft.Maui.Controls.DisplayActionSheet" => (Func<Page, ActionSheetArguments, Task<string>>)((_, a) =>
            presenter().Show(a, a.Result, $"{a.Title}: [{string.Join(" / ", a.Buttons)}] [{a.Destruction} / {a.Cancel}]")),
        "Microsoft.Maui.Controls.DisplayPrompt" => (Func<Page, PromptArguments, Task<string>>)((_, a) =>
            presenter().Show(a, a.Result, $"{a.Title}: {a.Message} [{a.Accept} / {a.Cancel}]")),
        _ => ((IKeyedServiceProvider)inner).GetKeyedService(serviceType, serviceKey),
    };

    public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
        GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service for {serviceType} keyed {serviceKey}.");
}
