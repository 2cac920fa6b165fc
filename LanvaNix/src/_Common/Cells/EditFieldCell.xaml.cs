/*
 * Builds the cell's XAML view and binds it to a new EditFieldModel.
 */
using CommunityToolkit.Maui.Behaviors;
using LanvaNix._Common.Components;
using LanvaNix.Services;

namespace LanvaNix._Common.Cells;

public partial class EditFieldCell
{
	public EditFieldCell()
	{
		InitializeComponent();
		// Each cell gets its own model instance, so cells share no field state.
		BindingContext = new EditFieldModel();
	}
}
