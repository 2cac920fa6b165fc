/*
 * Vertical stack layout whose constructor builds its content from the paired XAML markup.
 */
namespace LanvaNix.Features.Roster.cells {

    public partial class MemberMissingEmailCell : global::Microsoft.Maui.Controls.VerticalStackLayout {

        public MemberMissingEmailCell() {
            this.InitializeComponent();
        }
    }
}
