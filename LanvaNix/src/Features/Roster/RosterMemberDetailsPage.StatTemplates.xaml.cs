/*
 * Builds two reusable DataTemplates for the roster member details page and keeps them in fields: a
 * header row that shows the bound first name above a separator line, and a plain player stat cell.
 * InitializeDataTemplates must run before either field is read, or the fields are still null.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using LanvaNix._Common.Components;
using LanvaNix.Config;
using LanvaNix.Features.Roster.Categories;
using LanvaNix.Features.Roster.Cells;
using LanvaNix.Features.Roster.Spiders;
using LanvaNix.Features.Stats.Cells;
using LanvaNix.Services;
using Font = Microsoft.Maui.Font;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage
{
    DataTemplate ovrHeaderTemplate;
    DataTemplate loadDataTemplate;
    
    private void InitializeDataTemplates()
    {
        // The factory lambdas run later, each time a view is created, not here.
        ovrHeaderTemplate = OvrHeaderTemplate();
        loadDataTemplate = LoadDataTemplate();
    }

    private DataTemplate OvrHeaderTemplate()
    {
        return new DataTemplate(() =>
        {
            var label = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center
            };

            // The page's own resources win. If the key is missing there as well as in the
            // application resources, the indexer throws.
            label.Style = (Style)(this.Resources.TryGetValue("SubheadRegular", out var style)
                ? style
                : Microsoft.Maui.Controls.Application.Current.Resources["SubheadRegular"]);
            label.SetBinding(Label.TextProperty, "PlayersFirstName");

            var line = new LineSeparatorComponent();
            // The line goes in the 1-unit row. The label stays in row 0, which takes the remaining
            // 50 of the 51 height.
            Grid.SetRow(line, 1);
            var grid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new(GridLength.Star),
                    new(new GridLength(1))
                },
                HeightRequest = 51
            };
            
            grid.Children.Add(label);
            grid.Children.Add(line);
            return grid;
        });
    }

    private DataTemplate LoadDataTemplate()
    {
        // Each call to the factory creates a new cell, so cells are never shared.
        return new DataTemplate(() =>
        {
            return new PlayerStatCell();
        });
    }


}
