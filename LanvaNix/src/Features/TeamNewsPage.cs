/*
 * Passes the injected TeamNewsViewModel to the base page, then builds the page's XAML-defined
 * content.
 */
using LanvaNix._Common;

namespace LanvaNix.Features;

public partial class TeamNewsPage : MauiContentPage<TeamNewsViewModel>
{

    public TeamNewsPage(TeamNewsViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
    }
}
