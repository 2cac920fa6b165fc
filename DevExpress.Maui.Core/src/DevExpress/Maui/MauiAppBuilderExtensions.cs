namespace DevExpress.Maui {
    using System;
    using Microsoft.Maui.LifecycleEvents;
    using Microsoft.Maui.Hosting;
    using Microsoft.Maui.Handlers;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.DependencyInjection.Extensions;
    using DevExpress.Maui.Core.Internal;
    #nullable disable
    public static class MauiAppBuilderExtensions {
        public static MauiAppBuilder UseDevExpress (this MauiAppBuilder builder, bool useLocalization = false) {
            Init();
            if(useLocalization)
                Core.Localizer.StringLoader = new Core.ResourceStringLoader();
            builder.Services.TryAddEnumerable(
                ServiceDescriptor.Singleton<IMauiInitializeService, DevExpressHandlers.Initializer>());
            builder.Services.TryAddEnumerable(
                ServiceDescriptor.Singleton<IMauiInitializeService, DevExpressServices.Initializer>());
            builder.Services.TryAddSingleton(typeof(IDXPrintService), typeof(DXPrintService));
            builder.Services.TryAddSingleton(typeof(IDXSaveFileDialogService), typeof(DXSaveFileDialogService));
            builder.ConfigureLifecycleEvents(ev => {
#if IOS || MACCATALYST
                ev.AddiOS(a => a.FinishedLaunching((_, _) => {
                    Core.ThemeManager.EnsureInitialized();
                    return true;
                }));
#endif
            });
            return builder;
        }
        static void Init() {
            DevExpress.Data.Helpers.SecurityHelper.DisableReflectionEmit = true;
            _ = DateTime.Today;
        }
    }
}
