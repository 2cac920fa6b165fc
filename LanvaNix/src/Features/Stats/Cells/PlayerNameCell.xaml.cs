/*
 * Code-behind for the player name cell; it only loads its XAML.
 */
namespace LanvaNix.Features.Stats.Cells
{
    public partial class PlayerNameCell
    {
        public PlayerNameCell()
        {
            InitializeComponent();
        }
    }
}
