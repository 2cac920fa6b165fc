/*
 * Code-behind for a MAUI content view whose layout is declared in XAML.
 */
namespace LanvaNix._Common.Cells
{
    public partial class GenericDeleteItemCell : global::Microsoft.Maui.Controls.ContentView
    {
        public GenericDeleteItemCell()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
