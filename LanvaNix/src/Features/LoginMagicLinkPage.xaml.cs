/*
 * Page code-behind that passes its injected view model to the generic base page, then loads its
 * XAML.
 */
using LanvaNix._Common;

namespace LanvaNix.Features
{
	public partial class LoginMagicLinkPage : MauiContentPage<LoginMagicLinkViewModel>
	{
		public LoginMagicLinkPage(LoginMagicLinkViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();
		}
	}
}
