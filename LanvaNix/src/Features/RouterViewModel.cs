using LanvaNix._Common.ViewModels;
using LanvaNix.Services;

namespace LanvaNix.Features;

/// <summary>
/// Runs the app coordinator each time the router page appears: the first time it starts the app's
/// start-up tasks, later it only shows the start page again (login or home).
/// </summary>
public class RouterViewModel : BaseViewModel
{
    private readonly AppCoordinatorService _appCoordinatorService;

    public RouterViewModel(AppCoordinatorService appCoordinatorService)
    {
        _appCoordinatorService = appCoordinatorService ?? throw new ArgumentNullException(nameof(appCoordinatorService));
    }

    public override void OnPageAppearing()
    {
        base.OnPageAppearing();
        _appCoordinatorService.InitializeAsync();
    }
}
