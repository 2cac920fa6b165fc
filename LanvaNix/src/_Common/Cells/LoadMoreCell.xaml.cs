/*
 * Loads its XAML layout; no behavior is defined in code.
 */
namespace LanvaNix._Common.Cells;

public partial class LoadMoreCell : ContentView
{
    public LoadMoreCell()
    {
        InitializeComponent();
    }
}
