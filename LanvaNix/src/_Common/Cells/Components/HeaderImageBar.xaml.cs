/*
 * Vertical stack layout whose children come from its paired XAML markup.
 */
namespace LanvaNix._Common.Cells.Components {
    public partial class HeaderImageBar : Microsoft.Maui.Controls.VerticalStackLayout {
        public HeaderImageBar() {
            // Must run in the constructor, or the layout shows no XAML content.
            InitializeComponent();
        }
    }
}
