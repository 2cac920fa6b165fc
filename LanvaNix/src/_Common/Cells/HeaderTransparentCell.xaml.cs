/*
 * Like HeaderCell, the constructor loads this partial class's XAML layout via InitializeComponent.
 */
using LanvaNix._Common.Cells.Models;
using static Microsoft.Maui.Graphics.Colors;

namespace LanvaNix._Common.Cells;

public partial class HeaderTransparentCell
{
    public HeaderTransparentCell()
    {
        InitializeComponent();
    }
}
