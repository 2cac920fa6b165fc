/*
 * Each time this guardian-adding page appears, it rebuilds its toolbar with one send-invite button
 * bound to the view model's command and sets its localized title.
 */
using LanvaNix._Common;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features;

public partial class AddAGuardianPage : MauiContentPage<AddAGuardianViewModel>
{
    public AddAGuardianPage (AddAGuardianViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        UpdateTitle();
    }

    public virtual void UpdateTitle()
    {
        MainThread.BeginInvokeOnMainThread(action: () =>
        {
            // Clearing first keeps repeated appearances from stacking duplicate invite buttons.
            ToolbarItems?.Clear();

            ToolbarItems?.Add(new ToolbarItem
            {
                Text = AppRes.SendInvite,
                Command = ViewModel.SendInviteCommand,
            });

            Title = AppRes.AddGuardian;
        });
    }
}
