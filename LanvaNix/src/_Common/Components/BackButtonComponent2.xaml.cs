/*
 * A second Grid subclass, likewise defined entirely by its own paired XAML markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Behaviors;
using LanvaNix.Services;

namespace LanvaNix._Common.Components;

public partial class BackButtonComponent2 : Grid
{
    public BackButtonComponent2()
    {
        // Builds the children declared in this class's XAML before the grid is shown.
        InitializeComponent();
    }
}
