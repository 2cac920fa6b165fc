using Foundation;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using UIKit;

// One app runs in the test process, with one main thread and one window: test classes take turns, in a
// fixed order, and the ones that start the app (the "backend" collection) come last.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: Xunit.TestCollectionOrderer("LanvaNix.Tests.App.AppLastOrderer", "LanvaNix.Tests")]
[assembly: Xunit.TestCaseOrderer("LanvaNix.Tests.App.AppLastOrderer", "LanvaNix.Tests")]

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
                SpinWait.SpinUntil(() => CurrentPage() is { } page && page is not LanvaNix.Features.RouterPage, TimeSpan.FromSeconds(60));
                FirstScreen = CurrentPage();
            }
            return MauiUIApplicationDelegate.Current.Services;
        }
    }

    /// <summary>The first screen after RouterPage that the start showed.</summary>
    public static Page FirstScreen { get; private set; }

    private static Page CurrentPage()
    {
        Page page = null;
        MainLoop.Invoke(() => page = MauiUIApplicationDelegate.Current.Presenter.CurrentPage);
        return page;
    }

    public static T Get<T>(BackendFixture backend) => Start(backend).GetRequiredService<T>();

    /// <summary>Signs out a user that an earlier test left signed in, and waits for the login page.</summary>
    public static async Task SignedOutAsync()
    {
        var auth = MauiUIApplicationDelegate.Current.Services.GetRequiredService<LanvaNix.Services.Authentication.AuthenticationService>();
        if (await auth.IsAuthenticatedAsync())
        {
            // A page load still running (the app shows progress) would get unauthorized answers and sign out a second time, which can leave the router page up.
            SpinWait.SpinUntil(() => !LanvaNix.Library.Maui.ProgressIndicator.Instance.IsShowingProgress, TimeSpan.FromSeconds(20));
            await OnMainAsync(async () => { await auth.LogOutAsync(); return 0; });
        }
        try { await WaitForPageAsync(p => p is LanvaNix.Features.LoginPage, 15); }
        catch (TimeoutException)
        {
            // Two sign-outs close together can still leave the window without the login page: the app's own
            // start route brings it back, so the next test starts signed out (the log-out job's test has no such step).
            // Where the router page is left up with the start page already due (the coordinator's state does not
            // change, so it does not move on), the login route that the start page would take brings it.
            await OnMainAsync(async () => { await LanvaNix._Common.Utils.Navigation.NavigateToAsync(LanvaNix.Common.Routes.Instance.RootPageRoute); return 0; });
            try { await WaitForPageAsync(p => p is LanvaNix.Features.LoginPage, 15); }
            catch (TimeoutException)
            {
                await OnMainAsync(async () => { await LanvaNix._Common.Utils.Navigation.NavigateToAsync(LanvaNix.Common.Routes.Instance.LoginPageRoute); return 0; });
                await WaitForPageAsync(p => p is LanvaNix.Features.LoginPage);
            }
        }
    }

    /// <summary>
    /// An account of the backend stand-in (a new one unless given), signed in through the app's own
    /// authentication service.
    /// </summary>
    public static async Task<(string email, LanvaNix.Services.Authentication.AuthenticationService auth)> SignInAsync(BackendFixture backend, string email = null)
    {
        Start(backend);
        await SignedOutAsync();
        email ??= (await backend.NewUserAsync(Get<LanvaNix.Services.Auth.OAuthRefitProviderService>(backend))).email;
        var auth = Get<LanvaNix.Services.Authentication.AuthenticationService>(backend);
        await auth.AuthenticateUserAsync(email, "secret123");
        // Signed in, the app goes on to its home page once the user's data is loaded; a test's own
        // navigation starts after that.
        var state = Get<LanvaNix.Library.Application.StateManager>(backend);
        SpinWait.SpinUntil(() => state.CurrentUserState == LanvaNix.Library.Application.UserState.Authenticated, TimeSpan.FromSeconds(20));
        await WaitForPageAsync(p => p is LanvaNix.Features.TeamListPage);
        await Task.Delay(500);
        return (email, auth);
    }

    /// <summary>A new team of the signed-in user, made as the app's team form makes it (BackendFixture.NewTeamAsync).</summary>
    public static async Task<LanvaNix.Services.Model.TSTeam> NewTeamAsync(BackendFixture backend, LanvaNix.Services.Model.TSTeam team) =>
        await backend.NewTeamAsync((await Get<LanvaNix.Services.Authentication.AuthenticationService>(backend).GetCredentialsAsync()).AccessToken, team);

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

    /// <summary>
    /// A tap on a list row as the page shows it: the page's own template selector (a resource of the page) makes
    /// the row's view, and the tap goes to the view of it whose tap recognizer binds the command.
    /// </summary>
    public static Task TapRowAsync(Page page, string selectorKey, object row, System.Windows.Input.ICommand command) => TapRowAsync(page, selectorKey, row, t => t.Command == command);

    /// <summary>As above, on the view whose tap recognizer matches (e.g. by its parameter, for a handler that reads it).</summary>
    public static Task TapRowAsync(Page page, string selectorKey, object row, Func<TapGestureRecognizer, bool> match) => OnMainAsync(() =>
    {
        var view = RowView(page, selectorKey, row);
        var tap = view.GetVisualTreeDescendants().OfType<View>().SelectMany(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Select(t => (v, t))).Single(x => match(x.t));
        Tap(tap.v, tap.t);
        return Task.FromResult(0);
    });

    /// <summary>A tap on the view, as the platform's gesture handler reports it to the view's tap recognizer; on the main thread.</summary>
    public static void Tap(View view, TapGestureRecognizer recognizer) =>
        typeof(TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(recognizer, [view, null]);

    /// <summary>The view that the page's own template selector (a resource of the page) makes for a list row, bound to it; on the main thread.</summary>
    public static View RowView(Page page, string selectorKey, object row)
    {
        var view = (View)((DataTemplateSelector)page.Resources[selectorKey]).SelectTemplate(row, null).CreateContent();
        view.BindingContext = row;
        return view;
    }

    /// <summary>Waits until the window's presenter shows a dialog of the type (an action sheet, an alert) and gives its arguments.</summary>
    public static async Task<T> WaitForDialogAsync<T>(int seconds = 20) where T : class
    {
        for (var waited = 0; waited < seconds * 10; waited++)
        {
            if (MauiUIApplicationDelegate.Current.Presenter.Dialog is T dialog) return dialog;
            await Task.Delay(100);
        }
        throw new TimeoutException("No " + typeof(T).Name + " was shown");
    }

    /// <summary>Waits until what find reads from the views of the sheet that is up (on the main thread) is there (not null), and gives it.</summary>
    public static async Task<T> WaitForSheetAsync<T>(Func<IEnumerable<Element>, T> find, int seconds = 20) where T : class
    {
        for (var waited = 0; waited < seconds * 10; waited++)
        {
            if (await OnMainAsync(() => Task.FromResult(find(SheetViews()))) is { } found) return found;
            await Task.Delay(100);
        }
        throw new TimeoutException("The sheet did not show what was looked for");
    }

    /// <summary>Waits until no sheet is up.</summary>
    public static Task WaitForNoSheetAsync() => WaitForSheetAsync(views => views.Any() ? null : "closed");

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

    /// <summary>The views in the sheet that the window's top controller presents (none while no sheet is up), read on the main thread.</summary>
    public static IEnumerable<Microsoft.Maui.Controls.Element> SheetViews()
    {
        var top = UIKit.UIApplication.SharedApplication.KeyWindow.RootViewController;
        while (top.PresentedViewController != null) top = top.PresentedViewController;
        IEnumerable<UIKit.UIView> Below(UIKit.UIView v) => v.Subviews.SelectMany(s => Below(s).Prepend(s));
        IEnumerable<Microsoft.Maui.Controls.Element> Tree(Microsoft.Maui.Controls.Element e) => ((Microsoft.Maui.IVisualTreeElement)e).GetVisualChildren().OfType<Microsoft.Maui.Controls.Element>().SelectMany(Tree).Prepend(e);
        return top.IsViewLoaded ? Below(top.View).OfType<DevExpress.Maui.Core.Internal.DXViewContainer>().SelectMany(c => Tree(c.Element)).ToList() : [];
    }
}

public sealed class AppLastOrderer : Xunit.ITestCollectionOrderer, Xunit.Sdk.ITestCaseOrderer
{
    public IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(IEnumerable<Xunit.Abstractions.ITestCollection> collections) =>
        collections.OrderBy(c => c.DisplayName.Contains("backend")).ThenBy(c => c.DisplayName, StringComparer.Ordinal);

    public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : Xunit.Abstractions.ITestCase =>
        testCases.OrderBy(t => t.TestMethod.TestClass.Class.Name, StringComparer.Ordinal).ThenBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
}

