namespace LanvaNix;

/// <summary>
/// The application: holds the shared resources and opens the one window, whose page is the shell.
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Query parameter name under which a route receives the id of the item it shows.
    /// </summary>
    public const string IDKey = "id";

    private readonly AppShellViewModel _shellViewModel;

    public App(AppShellViewModel shellViewModel)
    {
        _shellViewModel = shellViewModel ?? throw new ArgumentNullException(nameof(shellViewModel));
        InitializeComponent();
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        return new Window(new AppShell(_shellViewModel));
    }
}
