/*
 * Builds the page from its XAML layout and binds the given view model as its data.
 */
using LanvaNix._Common;

namespace LanvaNix.Features;

public partial class ViewTeamMessagePage : MauiContentPage<ViewTeamMessageViewModel>
{
	public ViewTeamMessagePage(ViewTeamMessageViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
