using LanvaNix._Common;
using LanvaNix.Features.Team.BottomSheets;

namespace LanvaNix.Features;

public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
{
    public TeamDetailsPage(
    TeamDetailsViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // The menu tiles and the empty-section prompts are the app's own cells, which bind the
        // items' OptionCommand and TapCommand, so a tap on a row runs its command.
        var selector = (TeamDetailsItemTemplateSelector)Resources["TeamDetailsItemTemplateSelector"];
        selector.TeamDetailOptionTemplate = TeamDetailsOptionCellTemplate;
        selector.TeamDetailOption2Template = new DataTemplate(() => new Team.TeamDetailsOption2Cell());
        selector.TeamDetailOption3Template = Option3CellTemplate;
        selector.EmptyTeamDetailOptionTemplate = EmptySectionTemplate;
        // The view model holds this page as its view manager, so it can ask the page to open views
        // such as the attendee sheet.
        ViewModel.ViewManager = this;
    }

    protected override void OnPageLoaded()
    {
        base.OnPageLoaded();
    }
    
    public virtual void ShowAttendeeBottomView()
    {
        // Each call builds a new sheet instead of reusing one.
        var bottomView = new TeamAttendeeBottomSheet();
        BottomSheetsService.Show(bottomView);
    }
}
