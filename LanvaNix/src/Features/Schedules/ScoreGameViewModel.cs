/*
 * Lets the user enter both teams' scores and a game status for an event, then sends them to the
 * calendar service. Navigation supplies Event and Sport through query properties. LoadPageAsync
 * wraps the two teams in Event.GameDetails as TeamViewItems, taking avatars from the matching
 * principals' teams. SaveScoreCommand runs SaveScoreAsync on a background task. That method posts
 * a ScoreGameRequest, copies the returned scores and status into the same Event, broadcasts an
 * EventChangedMessage and navigates back. Failures, including a missing Event or GameDetails, go
 * to HandleError.
 */
using LanvaNix._Common.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Library.Exceptions;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using System.Windows.Input;

namespace LanvaNix.Features.Schedules;

[QueryProperty("Event", "Event")]
[QueryProperty("Sport", "String")]
public partial class ScoreGameViewModel : BaseViewModel
{
    #region Properties

    [ObservableProperty]
    private List<string> statusList;

    [ObservableProperty]
    private string selectedStatus;

    [ObservableProperty]
    private TeamViewItem team1;

    [ObservableProperty]
    private TeamViewItem team2;

    [ObservableProperty]
    private string sport;

    public Event Event { get; set; }

    protected CalendarService CalendarService { get; }

    #endregion

    #region Commands

    private Command saveScoreCommand;
    public ICommand SaveScoreCommand => saveScoreCommand ??= new Command(SaveScore);

    #endregion

    #region Constructors

    public ScoreGameViewModel(CalendarService calendarService)
    {
        CalendarService = calendarService ?? throw new ArgumentNullException(nameof(calendarService));
        // Only two choices are offered. SaveScoreAsync turns the selected label back into a status
        // by comparing it with the InProgress label.
        StatusList = new List<string>
        {
            Extensions.EventCalendarExtensions.EventStatusToString(LanvaNix.Services.Models.EventStatus.InProgress),
            Extensions.EventCalendarExtensions.EventStatusToString(LanvaNix.Services.Models.EventStatus.Final)
        };
    }

    #endregion

    #region Methods

    protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // With no game details this is empty. Since an empty string never matches the InProgress
        // label, saving without a choice sends Final.
        SelectedStatus = Event?.GameDetails?.EventStatusGame.EventStatusToString() ?? string.Empty;

        // Avatars come from the matching principal's Team, while scores come from GameDetails;
        // Event.GameDetails is null-checked inside the lambda.
        var team1 = Event?.Principals?.FirstOrDefault(p => p?.id == Event.GameDetails?.Team1?.Id)?.Team;
        var team2 = Event?.Principals?.FirstOrDefault(p => p?.id == Event.GameDetails?.Team2?.Id)?.Team;

        // The image falls back from the team's own image, to its sport image, to the other team's
        // sport image, to empty. An empty image makes CreateAvatar show initials instead.
        this.Team1 = new TeamViewItem(Event?.GameDetails?.Team1)
        {
            TeamAvatar = CreateAvatar(team1?.GetTeamImage() ?? team1?.TeamSportImage() ?? team2?.TeamSportImage() ?? string.Empty, team1?.Name ?? string.Empty, team1?.GetAvatarColor())
        };

        this.Team2 = new TeamViewItem(Event?.GameDetails?.Team2)
        {
            TeamAvatar = CreateAvatar(team2?.GetTeamImage() ?? team2?.TeamSportImage() ?? team1?.TeamSportImage() ?? string.Empty, team2?.Name ?? string.Empty, team2?.GetAvatarColor())
        };

        return Task.CompletedTask;
    }

    private static LanvaNix._Common.Components.Avatar CreateAvatar(string avatarImage, string teamName, Color? avatarColor)
    {
        // Initials are used only when there is no image. For example, an empty image with a team
        // name gives that name's initials, and a set image gives an empty placeholder.
        string placeholder = string.IsNullOrWhiteSpace(avatarImage)
            ? teamName?.GetInitials() ?? string.Empty
            : string.Empty;
        // Teams without an avatar color get grey. The same image string fills both ImageUrl and
        // Sport.
        return new LanvaNix._Common.Components.Avatar
        {
            Size = 72,
            AvatarColor = avatarColor ?? Colors.Grey,
            ImageUrl = avatarImage ?? string.Empty,
            Sport = avatarImage ?? string.Empty,
            PlaceholderLetters = placeholder ?? string.Empty
        };
    }

    protected virtual void SaveScore()
    {
        // The task is not awaited, so SaveScoreAsync must catch its own exceptions; it does so
        // through HandleError.
        _ = Task.Run(SaveScoreAsync);
    }

    protected virtual async Task SaveScoreAsync()
    {
        this.IsLoading = true;

        try
        {
            // This is null when the event has no team principal, and it is passed on as is.
            string teamPrincipalId = Event.GetEventTeamPrincipal()?.id;

            // Team ids come from the loaded Event, while scores come from the editable
            // TeamViewItems.
            ScoreGameRequest request = new ScoreGameRequest
            {
                GameDetail = new GameDetailRequest
                {
                    Team1 = new TeamScoreRequest
                    {
                        Id = Event.GameDetails.Team1.Id,
                        Score = Team1.Score

                    },
                    Team2 = new TeamScoreRequest
                    {
                        Id = Event.GameDetails.Team2.Id,
                        Score = Team2.Score
                    },
                    Status = SelectedStatus.Equals(Extensions.EventCalendarExtensions.EventStatusToString(EventStatus.InProgress)) ? LanvaNix.ExtensionMethods.EventExtensions.EventStatusCode(EventStatus.InProgress) : LanvaNix.ExtensionMethods.EventExtensions.EventStatusCode(EventStatus.Final)

                }
            };
            // A null result is a failed request (the service swallows the error): the local Event
            // stays unchanged, no EventChangedMessage is sent and the error is shown below.
            Event @event = await CalendarService.AddGameScoreAsync(teamPrincipalId, Event.Id, request);
            
            if (@event is not null)
            {
                // The values are copied into the existing Event object instead of replacing it,
                // and that same object is sent in the message.
                Event.GameDetails.Team1.Score = @event.GameDetails.Team1.Score;
                Event.GameDetails.Team2.Score = @event.GameDetails.Team2.Score;
                Event.GameDetails.Status = @event.GameDetails.Status;
                
                WeakReferenceMessenger.Default.Send(new EventChangedMessage(Event));

                // Navigation back happens only after a saved score, so a failed save keeps the
                // screen and the entered score.
                _Common.Utils.Navigation.NavigateBack();
            }
            else
            {
                // Thrown so that the catch below shows a generic error through HandleError.
                throw new UserFriendlyException(AppRes.Error, AppRes.SomethingWentWrong);
            }
        }
        catch (Exception ex)
        {
            HandleError(ex);
        }

        // This runs after both a successful save and a handled error, so the loading state is
        // cleared either way.
        this.IsLoading = false;
    }

    #endregion
}

public partial class TeamViewItem : _Common.Cells.Models.ViewItem<Services.Models.Team>
{
    #region Constructors

    public TeamViewItem(Services.Models.Team value)
    {
        this.Value = value;
        // The score is parsed from its string form. A null team or an unparseable value gives 0;
        // for example, a Score of "3" gives 3.
        this.Score = int.TryParse(Value?.Score?.ToString(), out int score) ? score : 0;
    }

    public _Common.Components.Avatar TeamAvatar { get; set; }
    #endregion

    #region Properties
    public string Name => Value?.Name ?? string.Empty;

    /// <summary>
    /// Falls back to gray when there is no team or no primary color.
    /// </summary>
    public Color Color => Value?.PrimaryColor?.GetTeamAvatarColor() ?? Colors.Gray;

    #endregion

    #region Bindable Properties

    /// <summary>
    /// The generated Score property is what the screen edits and what SaveScoreAsync sends.
    /// </summary>
    [ObservableProperty]
    public int score;

    #endregion
    
}
