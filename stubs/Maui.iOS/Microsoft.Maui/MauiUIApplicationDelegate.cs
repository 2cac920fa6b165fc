// Stand-in for Microsoft.Maui.MauiUIApplicationDelegate (MAUI iOS): builds the MAUI app, its Application and window, and raises the iOS lifecycle events.
using Foundation;
using Maui.iOS.Essentials;
using Maui.iOS.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
using UIKit;

namespace Microsoft.Maui;

public abstract class MauiUIApplicationDelegate : UIResponder, IUIApplicationDelegate, IPlatformApplication
{
    protected MauiUIApplicationDelegate()
    {
        Current = this;
        IPlatformApplication.Current = this;
    }

    public static MauiUIApplicationDelegate Current { get; private set; }

    public IServiceProvider Services { get; protected set; }

    public IApplication Application { get; protected set; }

    /// <summary>The native window; its root view controller stands for the page's.</summary>
    public virtual UIWindow Window { get; set; }

    /// <summary>What the window shows: the MAUI window and its current page.</summary>
    public WindowPresenter Presenter { get; private set; }

    protected abstract MauiApp CreateMauiApp();

    /// <summary>
    /// As on iOS, runs before FinishedLaunching: plugs in the device services over the host's
    /// main-thread loop, then builds the MAUI app, so its services exist when FinishedLaunching runs.
    /// </summary>
    [Export("application:willFinishLaunchingWithOptions:")]
    public virtual bool WillFinishLaunching(UIApplication application, NSDictionary launchOptions)
    {
        DeviceServices.Install(GetType().Assembly, () => MainLoop.IsMainThread, MainLoop.Post);
        var mauiApp = CreateMauiApp();
        Services = mauiApp.Services;
        return true;
    }

    /// <summary>Creates the Application from the app's services and opens its window with its first page.</summary>
    [Export("application:didFinishLaunchingWithOptions:")]
    public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
    {
        Application = Services.GetRequiredService<IApplication>();
        var appHandler = new HostHandler<IApplication>();
        appHandler.SetMauiContext(new MauiContext(new DialogServices(Services, () => Presenter)));
        Application.Handler = appHandler;

        var scope = Services.CreateScope();
        foreach (var service in scope.ServiceProvider.GetServices<IMauiInitializeScopedService>())
            service.Initialize(scope.ServiceProvider);
        Window = new UIWindow { RootViewController = new UIViewController() };
        Window.MakeKeyAndVisible();
        Presenter = WindowPresenter.Open(Application, new MauiContext(scope.ServiceProvider));

        var launched = true;
        Invoke<iOSLifecycle.FinishedLaunching>(del => launched &= del(application, launchOptions));
        return launched;
    }

    [Export("applicationDidBecomeActive:")]
    public virtual void OnActivated(UIApplication application)
    {
        Invoke<iOSLifecycle.OnActivated>(del => del(application));
    }

    [Export("applicationWillResignActive:")]
    public virtual void OnResignActivation(UIApplication application)
    {
        Invoke<iOSLifecycle.OnResignActivation>(del => del(application));
    }

    [Export("applicationDidEnterBackground:")]
    public virtual void DidEnterBackground(UIApplication application)
    {
        Invoke<iOSLifecycle.DidEnterBackground>(del => del(application));
    }

    [Export("applicationWillEnterForeground:")]
    public virtual void WillEnterForeground(UIApplication application)
    {
        Invoke<iOSLifecycle.WillEnterForeground>(del => del(application));
    }

    [Export("applicationWillTerminate:")]
    public virtual void WillTerminate(UIApplication application)
    {
        Invoke<iOSLifecycle.WillTerminate>(del => del(application));
    }

    [Export("application:openURL:options:")]
    public virtual bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options)
    {
        var handled = false;
        Invoke<iOSLifecycle.OpenUrl>(del => handled |= del(app, url, options));
        return handled;
    }

    [Export("application:continueUserActivity:restorationHandler:")]
    public virtual bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler)
    {
        var handled = false;
        Invoke<iOSLifecycle.ContinueUserActivity>(del => handled |= del(application, userActivity, completionHandler));
        return handled;
    }

    void Invoke<TDelegate>(Action<TDelegate> action) where TDelegate : Delegate =>
        Services?.GetService<ILifecycleEventService>()?.InvokeEvents(typeof(TDelegate).Name, action);
}
