/*
 * Code-behind for a CommunityToolkit popup whose content is built from its XAML.
 */
using CommunityToolkit.Maui.Views;

namespace LanvaNix._Common.Components;

public partial class SpinnerPopup : Popup
{
    public SpinnerPopup()
	{
        InitializeComponent();
    }

    public Task Initialization { get; private set; }
}
