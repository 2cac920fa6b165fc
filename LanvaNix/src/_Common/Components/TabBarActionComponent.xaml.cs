/*
 * Loads the view's XAML, then binds it to a model built from null.
 */
namespace LanvaNix._Common.Components;

public partial class TabBarActionComponent : ContentView
{
    public TabBarActionComponent()
    {
        InitializeComponent();
        BindingContext = new TabBarActionModel(null);
    }
}
