using Microsoft.Maui.Controls;
namespace LanvaNix.Features.Schedules.Cells {
    public partial class GameSummaryScoreCell : ContentView {
        public GameSummaryScoreCell() {
            InitializeComponent();
        }
    }
}
