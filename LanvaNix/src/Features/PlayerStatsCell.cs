/*
 * Shows one stat section: a title label whose height follows the cell's own Height property, over
 * a PlayerStatsView. Setting PlayerStats pushes the section's title, the section itself and its
 * player list into those two children in one step.
 */
namespace LanvaNix.Features;

/// <summary>
/// One stat module's section in the player stats list: the section's title row (Height high)
/// over a PlayerStatsView grid of its players.
/// </summary>
public class PlayerStatsCell : ContentView
{
    public static readonly BindableProperty PlayerStatsProperty = BindableProperty.Create(nameof(PlayerStats), typeof(StatSection), typeof(PlayerStatsCell), null, propertyChanged: OnPlayerStatsChanged);
    /// <summary>
    /// This hides VisualElement.Height, which reports the measured height. The default of -1,
    /// copied into HeightRequest, leaves the label's height unset.
    /// </summary>
    public static new readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(double), typeof(PlayerStatsCell), -1d);

    readonly Label titleLabel;
    readonly PlayerStatsView statsView;

    public PlayerStatsCell()
    {
        titleLabel = new Label { VerticalTextAlignment = TextAlignment.Center, Padding = new Thickness(16, 0) };
        titleLabel.SetBinding(HeightRequestProperty, new Binding(nameof(Height), source: this));
        statsView = new PlayerStatsView();
        Content = new VerticalStackLayout { Children = { titleLabel, statsView } };
    }

    public StatSection PlayerStats
    {
        get => (StatSection)GetValue(PlayerStatsProperty);
        set => SetValue(PlayerStatsProperty, value);
    }

    public new double Height
    {
        get => (double)GetValue(HeightProperty);
        set => SetValue(HeightProperty, value);
    }

    /// <summary>
    /// A null section clears the title and empties the grid. The BindingContext also lets the
    /// grid's own bindings reach the section.
    /// </summary>
    static void OnPlayerStatsChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var cell = (PlayerStatsCell)bindable;
        var section = newValue as StatSection;
        cell.titleLabel.Text = section?.StatSectionTitle;
        cell.statsView.BindingContext = section;
        cell.statsView.PlayerStats = section?.PlayerStatsList;
    }
}
