// Stand-in for the device services MAUI Essentials gives on iOS: plugs this machine's versions in through MAUI's own SetDefault/SetCurrent hooks.
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Maui.iOS.Essentials;

public static class DeviceServices
{
    /// <summary>
    /// Installs FileSystem, Preferences, SecureStorage, Connectivity, DeviceInfo, AppInfo, the main
    /// thread and the dispatcher. The Essentials hooks are internal in the package, so they are
    /// reached by reflection; DispatcherProvider.SetCurrent is public.
    /// </summary>
    public static void Install(Assembly app, Func<bool> isMainThread, Action<Action> post)
    {
        var appName = app.GetName().Name;
        var fileSystem = new HostFileSystem(appName);
        Hook(typeof(FileSystem), "SetCurrent", fileSystem);
        Hook(typeof(Preferences), "SetDefault", new FilePreferences(Path.Combine(fileSystem.AppDataDirectory, "Preferences")));
        Hook(typeof(SecureStorage), "SetDefault", new FileSecureStorage(Path.Combine(fileSystem.AppDataDirectory, "Keychain")));
        Hook(typeof(Connectivity), "SetCurrent", new HostConnectivity());
        Hook(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
        Hook(typeof(AppInfo), "SetCurrent", new HostAppInfo(app));
        Hook(typeof(Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard), "SetDefault", new HostClipboard());
        Hook(typeof(Launcher), "SetDefault", new HostLauncher());
        Hook(typeof(Microsoft.Maui.ApplicationModel.DataTransfer.Share), "SetDefault", new HostShare());
        Hook(typeof(MainThread), "SetCustomImplementation", isMainThread, post);
        DispatcherProvider.SetCurrent(new MainLoopDispatcherProvider(new MainLoopDispatcher(isMainThread, post)));
        Microsoft.Maui.Controls.DependencyService.Register<Microsoft.Maui.Controls.Internals.IFontNamedSizeService, Microsoft.Maui.Controls.Platform.FontNamedSizeService>();
    }

    static void Hook(Type type, string name, params object[] args)
    {
        var method = type.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            ?? throw new MissingMethodException(type.FullName, name);
        method.Invoke(null, args);
    }
}
