namespace LanvaNix._Common.Components;

/// <summary>
/// A rounded card that stacks its rows (the settings lists, the team notification cards): the
/// rows go into CardContent, top to bottom; the card's colour is CardBackgroundColor, the page
/// shows through the padding around it.
/// </summary>
[ContentProperty(nameof(CardContent))]
public class CardViewComponent : ContentView
{
    public static readonly BindableProperty CardBackgroundColorProperty = BindableProperty.Create(
        nameof(CardBackgroundColor), typeof(Color), typeof(CardViewComponent), Colors.White,
        propertyChanged: (b, _, n) => ((CardViewComponent)b).card.BackgroundColor = (Color)n);

    readonly Border card;

    public CardViewComponent()
    {
        card = new Border
        {
            StrokeThickness = 0,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 12 },
            BackgroundColor = CardBackgroundColor,
            Content = CardContent
        };
        Content = card;
    }

    /// <summary>The card's rows.</summary>
    public VerticalStackLayout CardContent { get; } = new() { Spacing = 0 };

    public Color CardBackgroundColor
    {
        get => (Color)GetValue(CardBackgroundColorProperty);
        set => SetValue(CardBackgroundColorProperty, value);
    }
}
