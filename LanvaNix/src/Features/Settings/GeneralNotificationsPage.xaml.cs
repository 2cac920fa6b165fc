/*
 * Settings page for general notifications: passes its view model to the base page, sets a
 * localized title, and adjusts the container height once loaded.
 */
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Features.Settings;

public partial class GeneralNotificationsPage : MauiContentPage<GeneralNotificationsViewModel>
{
	public GeneralNotificationsPage(GeneralNotificationsViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
		Title = LanvaNix.Resources.Strings.AppRes.General;
	}

    protected override void OnPageLoaded()
    {
        base.OnPageLoaded();
        // Applied on every load, after the base page's own load handling.
        containerView.CorrectFullScreenHeightiOSHack(44);
    }
}
