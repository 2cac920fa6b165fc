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
    /// Installs FileSystem, Preferences, SecureStorage, Connectivity, DeviceInfo, AppInfo, the clipboard,
    /// launcher, share, phone dialer, SMS, email, browser, the main thread and the dispatcher. The
    /// Essentials hooks are internal in the package, so they are reached by reflection; DispatcherProvider.SetCurrent is public.
    /// </summary>
    public static void Install(Assembly app, Func<bool> isMainThread, Action<Action> post)
    {
        var appName = app.GetName().Name;
        var fileSystem = new HostFileSystem(appName);
        Hook(typeof(FileSystem), "SetCurrent", fileSystem);
        Hook(typeof(Preferences), "SetDefault", new FilePreferences(Path.Combine(fileSystem.AppDataDirectory, "Preferences")));
        Hook(typeof(SecureStorage), "SetDefault", new FileSecureStorage(Path.Combine(fileSystem.AppDataDirectory, "Keychain")));
        Hook(typeof(Connectivity), "SetCurrent", new HostConnectivity());
        Hook(typeof(Microsoft.Maui.Devices.Sensors.Geocoding), "SetCurrent", new HostGeocoding());
        Hook(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
        Hook(typeof(AppInfo), "SetCurrent", new HostAppInfo(app));
        Hook(typeof(Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard), "SetDefault", new HostClipboard());
        Hook(typeof(Launcher), "SetDefault", new HostLauncher());
        Hook(typeof(Microsoft.Maui.ApplicationModel.DataTransfer.Share), "SetDefault", new HostShare());
        Hook(typeof(Microsoft.Maui.ApplicationModel.Communication.PhoneDialer), "SetDefault", new HostPhoneDialer());
        Hook(typeof(Microsoft.Maui.ApplicationModel.Communication.Sms), "SetDefault", new HostSms());
        Hook(typeof(Microsoft.Maui.ApplicationModel.Communication.Email), "SetDefault", new HostEmail());
        Hook(typeof(Browser), "SetDefault", new HostBrowser());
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
