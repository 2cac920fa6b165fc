/*
 * Loads the view's XAML, then binds it to its own new model.
 */
namespace LanvaNix._Common.Cells;

public partial class BottomSheetPickerCell : ContentView
{
	public BottomSheetPickerCell()
	{
		InitializeComponent();
		// Each instance gets a separate model, assigned after the XAML is loaded.
		BindingContext = new BottomSheetPickerModel();
	}
}
