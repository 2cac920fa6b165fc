/*
 * Shows one team's schedule and action lists. The Shell query parameter supplies TeamId, which is
 * passed to the view model once the page loads. Handlers in ConfigureBindings keep the visible
 * controls in step with the view model's collections and Team property. Choosing an item in either
 * list shows a toast and then clears the selection.
 */
using LanvaNix._Common;
using LanvaNix.DI.Container;
using LanvaNix.Features.Team;
using System.ComponentModel;

namespace LanvaNix.Features;

[QueryProperty(nameof(TeamId), nameof(TeamId))]
public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
{
    /// <summary>
    /// Chooses which cell template OnScheduleCollectionChanged applies.
    /// </summary>
    private TeamOption _teamOption = TeamOption.Option1;

    /// <summary>
    /// Filled from the "TeamId" navigation query parameter. A null value passes null to
    /// LoadTeamAsync.
    /// </summary>
    public string? TeamId { get; set; }

    public TeamDetailsPage()
	{
		InitializeComponent();

        Loaded += async (_, _) => await ViewModel.LoadTeamAsync(TeamId?.ToInt());

        collectionView.ItemTemplate = TeamDetailsOption2Cell();

        collectionView.SelectionChanged += (s, e) =>
        {
            // Clearing SelectedItem below raises this event again with an empty selection. The
            // pattern match then fails, so no second toast appears.
            if (e.CurrentSelection?.FirstOrDefault() is Schedule item)
                Shell.Current.DisplayToastAsync($"Selected Gamed {item.Game.Location?.City} - {item.Game.StartDateTime}");

            ((CollectionView)s).SelectedItem = null;
        };
    }

    protected override void ConfigureBindings()
    {
        StateView.SwitchTo(ViewModel.PageState);

        ViewModel.Schedules.CollectionChanged += OnScheduleCollectionChanged;
        ViewModel.RoutableActions.CollectionChanged += (_, _) =>
        {
            actionsCollectionView.IsVisible = ViewModel.RoutableActions.Count != 0;
        };

        ViewModel.PropertyChanged += OnTeamChanged;
        // Runs once at bind time so the visibility of both controls matches the current Team
        // before any change is raised.
        OnTeamChanged(null, new PropertyChangedEventArgs(nameof(ViewModel.Team)));

        mainActionButton.Clicked += (s, e) => actionsCollectionView.ToggleVisibility();

        actionsCollectionView.SelectionChanged += (s, e) =>
        {
            if (e.CurrentSelection?.FirstOrDefault() is TeamAction item)
                Shell.Current.DisplayToastAsync($"Selected Team Action {item.Name}");

            ((CollectionView)s).SelectedItem = null;
        };
    }

    private void OnTeamChanged(object? s, PropertyChangedEventArgs e)
    {
        // Ignores every view model property except Team.
        if (e.PropertyName != nameof(ViewModel.Team)) 
            return;

        filterButton.IsVisible = ViewModel.Team is not null;
        noTeamLabel.IsVisible = ViewModel.Team is null;
    }

    private void OnScheduleCollectionChanged(object? s, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Replaces the template on every change to the schedule collection, following _teamOption.
        // Any other value leaves the template as it is.
        switch (_teamOption)
        {
            case TeamOption.Option1:
                collectionView.ItemTemplate = TeamDetailsOption1Cell();
                break;

            case TeamOption.Option2:
                collectionView.ItemTemplate = TeamDetailsOption2Cell();
                break;

            case TeamOption.Option3:
                collectionView.ItemTemplate = TeamDetailsOption3Cell();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// DataTemplate calls the factory for each item, so every item gets its own cell instance.
    /// </summary>
    private DataTemplate TeamDetailsOption2Cell() => new(() => new Team.TeamDetailsOption2Cell());
}
