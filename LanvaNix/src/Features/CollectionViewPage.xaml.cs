/*
 * Builds the XAML page and makes the supplied view model its binding source.
 */
namespace LanvaNix.Features;

public partial class CollectionViewPage : ContentPage
{
    public CollectionViewPage(CollectionViewViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
