/*
 * Page whose XAML-built controls bind to the injected team view model.
 */
using LanvaNix._Common;
using Microsoft.Maui.Controls.Handlers.Items;

namespace LanvaNix.Features;

public partial class AddTeamPage : MauiContentPage<AddTeamViewModel>
{
	public AddTeamPage(AddTeamViewModel viewmodel) : base(viewmodel)
	{
		InitializeComponent();
		// Set after InitializeComponent, so the XAML-built controls inherit this binding context.
		this.BindingContext = viewmodel;
	}
}
