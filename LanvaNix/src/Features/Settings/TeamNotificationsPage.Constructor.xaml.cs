using LanvaNix._Common;

namespace LanvaNix.Features.Settings;

public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
#if false // repeat of the constructor in TeamNotificationsPage.xaml.cs (the one the container calls)
    /// <summary>
    /// Page for per-team notification switches, bound to TeamNotificationsViewModel.
    /// </summary>
    public TeamNotificationsPage()
    {
        // Builds the XAML tree; bindings need it before use.
        InitializeComponent();
    }
#endif
}
