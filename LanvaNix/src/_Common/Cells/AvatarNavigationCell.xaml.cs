/*
 * Loads the cell's XAML-defined view, then binds it to a new AvatarNavigationModel.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Converters;
using LanvaNix._Common.Components;
using LanvaNix.Services;
using System.Runtime.Loader;

namespace LanvaNix._Common.Cells;

public partial class AvatarNavigationCell : ContentView
{
	public AvatarNavigationCell()
	{
		InitializeComponent();
		// Each constructed cell gets its own new model object.
		BindingContext = new AvatarNavigationModel();
	}
}
