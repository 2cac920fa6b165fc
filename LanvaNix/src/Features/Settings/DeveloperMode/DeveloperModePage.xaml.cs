/*
 * Developer mode screen: passes its injected view model to the generic base page, then loads its
 * XAML.
 */
using LanvaNix._Common;

namespace LanvaNix.Features.Settings.DeveloperMode
{
    public partial class DeveloperModePage : MauiContentPage<DeveloperModeViewModel>
    {
        public DeveloperModePage(DeveloperModeViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
