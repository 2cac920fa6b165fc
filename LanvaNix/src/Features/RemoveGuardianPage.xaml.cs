/*
 * Page for a RemoveGuardianViewModel that rebuilds its Remove toolbar item and title each time it
 * appears, and passes checkbox changes on to the checked row's TapCommand.
 */
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common;
using LanvaNix.Features;

namespace LanvaNix.Features;

public partial class RemoveGuardianPage : MauiContentPage<RemoveGuardianViewModel>
{

    public RemoveGuardianPage(RemoveGuardianViewModel viewModel) : base(viewModel)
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
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Cleared first so that each appearance leaves a single Remove item instead of adding
            // another.
            ToolbarItems?.Clear();

            if (ToolbarItems is { } toolbarItems)
            {
                toolbarItems.Add(new ToolbarItem
                {
                    Text=LanvaNix.Resources.Strings.AppRes.Remove,
                    Command = ViewModel.RemoveGuardianCommand,
                });
            }

            Title = LanvaNix.Resources.Strings.AppRes.RemoveGuardian;
        });
    }

    protected virtual void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if ((sender as CheckBox)?.BindingContext is RemoveGuardianViewItem item)
        {
            // The command runs only when it exists and CanExecute accepts the item; otherwise the
            // change is ignored.
            if(item.TapCommand?.CanExecute(item) == true)
            {
                item.TapCommand.Execute(item);
            }
        }
    }
}
