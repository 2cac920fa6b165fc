/*
 * Code-behind for a MAUI view whose constructor only builds its XAML layout.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix._Common.Cells;

public partial class LargeAvatarNavigationCell : ContentView
{
    public LargeAvatarNavigationCell()
    {
        InitializeComponent();
    }
}
