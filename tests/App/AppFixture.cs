using Foundation;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using UIKit;

namespace LanvaNix.Tests.App;

/// <summary>
/// The app started once per test run as Program.Main starts it (UIApplication.Main with AppDelegate, on
/// its own main thread), against the backend stand-in of the "backend" collection and a fresh data folder.
/// </summary>
public static class AppFixture
{
    private static readonly object gate = new();

    public static IServiceProvider Start(BackendFixture backend)
    {
        lock (gate)
        {
            if (MauiUIApplicationDelegate.Current?.Presenter == null)
            {
                Environment.SetEnvironmentVariable("LANVANIX_DATA_DIR", Directory.CreateTempSubdirectory("lanvanix-app-").FullName);
                new Thread(() => UIApplication.Main(Array.Empty<string>(), null, typeof(AppDelegate))) { IsBackground = true }.Start();
                SpinWait.SpinUntil(() => MauiUIApplicationDelegate.Current?.Presenter != null, TimeSpan.FromSeconds(60));
            }
            return MauiUIApplicationDelegate.Current.Services;
        }
    }

    public static T Get<T>(BackendFixture backend) => Start(backend).GetRequiredService<T>();

    /// <summary>Runs work on the app's main thread, as the pages' own calls run.</summary>
    public static Task<T> OnMainAsync<T>(Func<Task<T>> work)
    {
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        MainLoop.Post(async () =>
        {
            try { done.SetResult(await work()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task;
    }

    /// <summary>Waits until the window shows a page that matches.</summary>
    public static async Task<Page> WaitForPageAsync(Func<Page, bool> match, int seconds = 30)
    {
        for (var waited = 0; waited < seconds * 10; waited++)
        {
            var page = await OnMainAsync(() => Task.FromResult(MauiUIApplicationDelegate.Current.Presenter.CurrentPage));
            if (page != null && match(page)) return page;
            await Task.Delay(100);
        }
        throw new TimeoutException("No page matched; the window shows " + MauiUIApplicationDelegate.Current.Presenter.CurrentPage);
    }
}
