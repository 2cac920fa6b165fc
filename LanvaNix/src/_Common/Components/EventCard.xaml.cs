/*
 * Reusable view whose content is defined in its paired XAML markup.
 */
using Microsoft.Maui.Controls;
namespace LanvaNix._Common.Components;

public partial class EventCard : ContentView
{
    public EventCard()
    {
        // Loads the XAML layout; without it the card shows nothing.
        InitializeComponent();
    }
}
