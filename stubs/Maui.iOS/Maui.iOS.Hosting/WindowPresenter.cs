// Stand-in for MAUI's iOS window and shell renderers: makes the page the window shows (as the renderers do when a shell section is shown) and writes one console line each time that page changes.
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Maui.iOS.Hosting;

public sealed class WindowPresenter
{
    readonly Window window;
    Shell shell;
    NavigationPage navigationPage;
    Page shown;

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
        var handler = new HostHandler<IWindow>();
        handler.SetMauiContext(context);
        window.Handler = handler;
        var presenter = new WindowPresenter(window);
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        presenter.Update();
        return presenter;
    }

    public Window Window => window;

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

    void OnShellPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Shell.CurrentItem) || e.PropertyName == nameof(Shell.CurrentState))
            Update();
    }

    void Update()
    {
        // The shell makes a section's page only when a renderer asks for it; this is that ask.
        if (shell?.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
            content.GetOrCreateContent();

        var page = CurrentPage;
        if (page == null || ReferenceEquals(page, shown))
            return;
        shown = page;
        Console.WriteLine($"[page] {page.GetType().FullName} \"{page.Title}\"");
    }
}
