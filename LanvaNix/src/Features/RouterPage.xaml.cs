using LanvaNix._Common;

namespace LanvaNix.Features;

/// <summary>
/// The root route ("router"): the first page the shell shows, and where sign-out returns to. Each
/// time it appears its view model hands over to the app coordinator, which navigates on.
/// </summary>
public partial class RouterPage : MauiContentPage<RouterViewModel>
{
    public RouterPage(RouterViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
}
