/*
 * A content view whose only code loads its XAML-defined layout.
 */
namespace LanvaNix.Features.Schedules.Cells;

public partial class CalendarEmptyCell : ContentView
{
    /// <summary>
    /// InitializeComponent builds the child controls declared in the paired XAML.
    /// </summary>
    public CalendarEmptyCell() => InitializeComponent();
}
