/*
 * A MAUI Grid whose content comes from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Team;

public partial class TeamDetailsEmptySectionCell : Grid
{
    public TeamDetailsEmptySectionCell()
    {
        // Builds the children declared in XAML, so it must run before any of them are used.
        InitializeComponent();
    }
}
