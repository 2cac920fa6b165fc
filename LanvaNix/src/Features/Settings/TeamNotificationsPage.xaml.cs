/*
 * Binds the page to its view model, titles it from the localized notifications string, and applies
 * a full-screen height correction to its container once loaded.
 */
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Settings;
public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
    public TeamNotificationsPage(TeamNotificationsViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
        Title = AppRes.Notifications;
    }

    protected override void OnPageLoaded()
    {
        base.OnPageLoaded();
        // Runs after the base load handling; the values 44 and 0 are passed unchanged to the
        // extension.
        containerView.CorrectFullScreenHeightiOSHack(44f, 0f);
    }
}
