/*
 * Loads the XAML layout, then binds the view to a new model carrying a Title and an Information
 * value generated by the MVVM toolkit.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;

namespace LanvaNix._Common.Cells;

public partial class InformationCell : ContentView
{
    public InformationCell()
    {
        InitializeComponent();
        // Set after InitializeComponent, so the loaded XAML bindings resolve against this model.
        BindingContext = new InformationCellModel();
    }
}

public partial class InformationCellModel : ViewItem
{
    public string Title { get; set; }

    /// <summary>
    /// The toolkit generates an Information property from this field.
    /// </summary>
    [CommunityToolkit.Mvvm.ComponentModel.ObservablePropertyAttribute]
    private string information;
}
