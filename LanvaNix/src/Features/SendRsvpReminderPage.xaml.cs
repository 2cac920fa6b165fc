/*
 * Shows a screen for sending an RSVP reminder: it binds the view model, then on the main thread
 * adds a Send toolbar button that runs the view model's reminder command and sets the localized
 * title.
 */
using LanvaNix._Common;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features;

public partial class SendRsvpReminderPage : MauiContentPage<SendRsvpReminderViewModel>
{
    public SendRsvpReminderPage(SendRsvpReminderViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        UpdateTitle();
    }

    public virtual void UpdateTitle()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Each call appends a new toolbar item and leaves any items already there.
            ToolbarItems.Add(new ToolbarItem()
            {
                Text = AppRes.Send,
                Command = ViewModel.SendRsvpReminderCommand
            });

            Title = AppRes.SendRSVPReminder;
        });
    }
}
