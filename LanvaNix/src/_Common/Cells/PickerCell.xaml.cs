/*
 * A MAUI content view that loads its XAML layout and then binds to a new PickerCellModel holding
 * picker titles, items and the selection.
 */
using Microsoft.Maui.Controls.Xaml;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix._Common.Cells;

public partial class PickerCell : ContentView
{ 
    public PickerCell()
    { 
        InitializeComponent();
        
        // Assigning a context here stops the view from inheriting its parent's BindingContext.
        BindingContext = new PickerCellModel();
    }
}

public class PickerCellModel : BaseCellModel
{
    public virtual string PickerTitle { get; set; }
    public virtual string PickerFeildTitle { get; set; }
    public virtual List<string> PickerListItems { get; set; }
    public virtual string SelectedPickerItem { get; set; }
}
