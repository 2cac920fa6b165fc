/*
 * Backs a view offering a choice between two labelled options, exposing the two label texts and
 * the selection state as bindable properties. Each tap handled by this view flips the selection,
 * and bindings carry the new value back out.
 */
using Microsoft.Maui.Controls.Shapes;

namespace LanvaNix._Common.Cells;

public partial class TwoOptionCell : ContentView
{
    #region - Initialization -
    public TwoOptionCell()
    {
        InitializeComponent();
    }

    #endregion

    #region - Public -

    public string LeftOptionText
    {
        get => (string)GetValue(LeftOptionTextProperty);
        set => SetValue(LeftOptionTextProperty, value);
    }

    public string RightOptionText
    {
        get => (string)GetValue(RightOptionTextProperty);
        set => SetValue(RightOptionTextProperty, value);
    }

    /// <summary>
    /// Both text properties bind TwoWay by default and set no default value, so each label text
    /// stays null until set or bound.
    /// </summary>
    public static BindableProperty LeftOptionTextProperty =
        BindableProperty.Create(nameof(LeftOptionText),
                                typeof(string),
                                typeof(TwoOptionCell),
                                defaultBindingMode: BindingMode.TwoWay);
    
    public static BindableProperty RightOptionTextProperty =
        BindableProperty.Create(nameof(RightOptionText),
                                typeof(string),
                                typeof(TwoOptionCell),
                                defaultBindingMode: BindingMode.TwoWay);

    public bool IsLeftOptionSelected
    {
        get => (bool)GetValue(IsLeftOptionSelectedProperty);
        set => SetValue(IsLeftOptionSelectedProperty, value);
    }

    /// <summary>
    /// A bool bindable property defaults to false, so the left option starts unselected; TwoWay
    /// lets toggles update the bound source.
    /// </summary>
    public static BindableProperty IsLeftOptionSelectedProperty =
        BindableProperty.Create(nameof(IsLeftOptionSelected),
                                typeof(bool),
                                typeof(TwoOptionCell),
                                defaultBindingMode: BindingMode.TwoWay);

    #endregion

    #region - Events -

    void TapGestureRecognizer_Tapped(System.Object sender, TappedEventArgs e)
    {
        // The handler inverts the value rather than reading which option was tapped, so any tap
        // routed here flips true to false or false to true.
        IsLeftOptionSelected = !IsLeftOptionSelected;
    }
    #endregion
}
