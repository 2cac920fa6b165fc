/*
 * Partial view class; its constructor only builds the XAML-declared content.
 */
namespace LanvaNix.Features.AppUpdates.CommonViews;

public partial class UpdateAnimation 
{
    public UpdateAnimation()
    {
        InitializeComponent();
    }
}
