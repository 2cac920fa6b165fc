namespace LanvaNix._Common.Cells;

/// <summary>
/// GenericInfoCell is a reusable ContentView that displays an information row with configurable properties.
/// It includes a title, information text, right-side image, error message, tap interaction, and bottom divider.
/// </summary>
public partial class GenericInfoCell : ContentView
{
    #region Constructors

    public GenericInfoCell()
    {
        InitializeComponent();
    }
    #endregion

    #region Methods

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Only a GenericInfoViewItem context updates the icon's visibility; any other context
        // leaves it as it was, since RightImageSource binds OneTime.
        if (BindingContext is Cells.Models.GenericInfoViewItem viewitem)
        {
            // A null RightImageSource hides the icon, so the info label takes its 24-pixel column.
            rightImage.IsVisible = viewitem.RightImageSource != null;
        }
    }

    #endregion
}
