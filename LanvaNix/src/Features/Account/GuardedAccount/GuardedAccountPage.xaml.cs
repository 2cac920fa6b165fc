/*
 * Hands the injected view model to the base page, then builds the page's controls from its XAML.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Account.GuardedAccount
{
    public partial class GuardedAccountPage : MauiContentPage<GuardedAccountViewModel>
    {
        public GuardedAccountPage(GuardedAccountViewModel viewModel)
		    : base(viewModel)
        {
            // Runs after the base constructor, so the view model is already handed over before the
            // controls exist.
            InitializeComponent();
        }
    }
}
