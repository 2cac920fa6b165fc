/*
 * Code-behind for the player stat cell; it only loads its XAML.
 */
namespace LanvaNix.Features.Stats.Cells
{
    public partial class PlayerStatCell
    {
        public PlayerStatCell()
        {
            InitializeComponent();
        }
    }
}
