/*
 * Constructor loads this partial class's XAML-defined layout through InitializeComponent.
 */
using LanvaNix._Common.Cells.Models;
using static Microsoft.Maui.Graphics.Colors;

namespace LanvaNix._Common.Cells;

public partial class HeaderCell
{
    public HeaderCell()
    {
        InitializeComponent();
    }
}
