/*
 * Builds the news article page's XAML layout and binds it to the injected view model.
 */
using LanvaNix._Common;

namespace LanvaNix.Features;

public partial class TeamNewsArticlePage : MauiContentPage<TeamNewsArticleViewModel>
{
    public TeamNewsArticlePage(TeamNewsArticleViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();

        // XAML bindings resolve against this view model once the layout above exists.
        BindingContext = viewModel;
    }
}
