/*
 * Code-behind for a reusable content view whose layout comes from compiled XAML.
 */
namespace LanvaNix.Features.Team
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeamDetailsOption3Cell : ContentView
    {
        public TeamDetailsOption3Cell()
        {
            // Builds the elements declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
