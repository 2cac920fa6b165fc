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

    /// <summary>Keeps the team cache in step with the teams created and deleted while the app runs.</summary>
    private readonly Services.Listeners.TeamServiceMediator _teamServiceMediator;

    /// <summary>Routes the app links and push messages that arrive while the app runs.</summary>
    private readonly Features.AppMessaging.AppMessagingViewModel _appMessagingViewModel;

    public App(AppShellViewModel shellViewModel, Services.Listeners.TeamServiceMediator teamServiceMediator, Features.AppMessaging.AppMessagingViewModel appMessagingViewModel)
    {
        _shellViewModel = shellViewModel ?? throw new ArgumentNullException(nameof(shellViewModel));
        _teamServiceMediator = teamServiceMediator;
        _appMessagingViewModel = appMessagingViewModel;
        InitializeComponent();
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        return new Window(new AppShell(_shellViewModel));
    }
}
