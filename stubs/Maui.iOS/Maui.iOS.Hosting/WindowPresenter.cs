// Stand-in for MAUI's iOS window and shell renderers: makes the page the window shows (as the renderers do when a shell section is shown), gives it a handler, and writes one console line each time that page changes or a dialog is shown.
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Maui.iOS.Hosting;

public sealed class WindowPresenter
{
    readonly Window window;
    Shell shell;
    NavigationPage navigationPage;
    Page shown;
    IMauiContext context;

    WindowPresenter(Window window)
    {
        this.window = window;
        window.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(Window.Page))
                Attach();
        };
        window.ModalPushed += (_, _) => Update();
        window.ModalPopped += (_, _) => Update();
        Attach();
    }

    /// <summary>The page on top: the last modal page, else the shell's or navigation page's current page, else the window's page.</summary>
    public Page CurrentPage
    {
        get
        {
            var root = window.Navigation.ModalStack.LastOrDefault() ?? window.Page;
            return root switch
            {
                Shell s => s.CurrentPage,
                NavigationPage n => n.CurrentPage,
                _ => root,
            };
        }
    }

    /// <summary>Opens the application's window with a handler holding the window's context, and shows its first page.</summary>
    public static WindowPresenter Open(IApplication application, IMauiContext context)
    {
        var window = (Window)application.CreateWindow(new ActivationState(context));
        WindowPresenter presenter = null;
        context = new MauiContext(new DialogServices(context.Services, () => presenter));
        var handler = new HostHandler<IWindow>();
        handler.SetMauiContext(context);
        window.Handler = handler;
        presenter = new WindowPresenter(window) { context = context };
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        presenter.Update();
        return presenter;
    }

    public Window Window => window;

    /// <summary>The dialog on screen (AlertArguments, ActionSheetArguments or PromptArguments), until it is answered through its SetResult, as a tap answers it.</summary>
    public object Dialog { get; private set; }

    internal Task<T> Show<T>(object arguments, TaskCompletionSource<T> result, string text)
    {
        Dialog = arguments;
        Console.WriteLine($"[dialog] {text}");
        result.Task.ContinueWith(_ => { if (Dialog == arguments) Dialog = null; });
        return result.Task;
    }

    void Attach()
    {
        if (shell != null)
        {
            shell.Navigated -= OnShellNavigated;
            shell.PropertyChanged -= OnShellPropertyChanged;
        }
        if (navigationPage != null)
        {
            navigationPage.Pushed -= OnNavigationChanged;
            navigationPage.Popped -= OnNavigationChanged;
        }
        shell = window.Page as Shell;
        navigationPage = window.Page as NavigationPage;
        if (shell != null)
        {
            shell.Navigated += OnShellNavigated;
            shell.PropertyChanged += OnShellPropertyChanged;
        }
        if (navigationPage != null)
        {
            navigationPage.Pushed += OnNavigationChanged;
            navigationPage.Popped += OnNavigationChanged;
        }
        Update();
    }

    void OnShellNavigated(object sender, ShellNavigatedEventArgs e) => Update();

    void OnNavigationChanged(object sender, NavigationEventArgs e) => Update();

    // As the renderers lay out a newly current shell item on the run loop's next pass, the page it shows is
    // made (and appears) once the navigation that changed the item has ended, not in the middle of it.
    void OnShellPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Shell.CurrentItem) || e.PropertyName == nameof(Shell.CurrentState))
            Foundation.MainLoop.Post(Update);
    }

    void Update()
    {
        // The shell makes a section's page only when a renderer asks for it; this is that ask.
        if (shell?.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
            content.GetOrCreateContent();

        // Making a page can move the shell on (the router page, shown on sign-out, goes to login at once): the
        // new item's page is then not made yet, and is given its handler by the Update its change posts.
        var page = CurrentPage;
        foreach (var onScreen in new[] { window.Page, page })
            if (context != null && onScreen is { Handler: null })
            {
                var pageHandler = new HostViewHandler<IView>();
                pageHandler.SetMauiContext(context);
                onScreen.Handler = pageHandler;
            }
        ContentHandlers.Create(page, context);
        if (page == null || ReferenceEquals(page, shown))
            return;
        shown = page;
        Console.WriteLine($"[page] {page.GetType().FullName} \"{page.Title}\"");
    }
}
