/*
 * Binds the page to its view model, registers the page as the view model's view manager, and on a
 * title update sets the title and adds a Save toolbar item on the main thread.
 */
using LanvaNix._Common;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Roster;

public partial class RosterPermissionSelectionPage : MauiContentPage<RosterPermissionSelectionViewModel>
{
    public RosterPermissionSelectionPage(RosterPermissionSelectionViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        ViewModel.ViewManager = this;
    }

	public virtual void UpdateTitle( string title )
	{
        // Toolbar and Title are UI state, so they are changed on the main thread; each call adds
        // another Save item.
        MainThread.BeginInvokeOnMainThread(() =>
        {
			ToolbarItems.Add( new ToolbarItem{ Text = AppRes.Save, Command = ViewModel.SavePermissionsCommand } );
			Title = title;
        });
	}
}
