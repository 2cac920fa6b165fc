/*
 * Code-behind for a Grid subclass whose content is declared entirely in its paired XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Behaviors;
using LanvaNix.Services;

namespace LanvaNix._Common.Components;

public partial class BackButtonComponent : Grid
{
    public BackButtonComponent()
    {
        // Loads the XAML-declared children into this grid; without this call it stays empty.
        InitializeComponent();
    }
}
