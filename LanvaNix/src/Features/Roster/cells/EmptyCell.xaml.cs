/*
 * A content view whose constructor only loads its layout from the markup.
 */
using LanvaNix.Services;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Roster.cells;

public partial class EmptyCell : ContentView
{
    public EmptyCell()
    {
        InitializeComponent();
    }
}
