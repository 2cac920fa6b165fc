using LanvaNix.Services.Models;
using LanvaNix.Services;
using LanvaNix.Extensions;
using LanvaNix.ExtensionMethods;
using LanvaNix._Common.Utils;
using LanvaNix.Library.Exceptions;
using LanvaNix.Resources.Strings;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace LanvaNix.Features.Roster;

[QueryProperty(nameof(RosterPersona), nameof(RosterPersona))]
[QueryProperty(nameof(CanGrantTeamAdmin), nameof(Boolean))]
[QueryProperty(nameof(SelectedPermissions), nameof(TeamPermissions))]
public partial class RosterPermissionSelectionViewModel : _Common.ViewModels.BaseViewModel
{
    private readonly RosterService? _rosterService;

    #region Public Properties

    /// <summary>
    /// Gets or sets the roster persona to which permissions will be assigned.
    /// </summary>
    public RosterPersona? RosterPersona { get; set; }

    /// <summary>
    /// Gets or sets the currently selected permissions for the roster persona.
    /// </summary>
    [ObservableProperty]
    private TeamPermissions selectedPermissions;

    /// <summary>
    /// Gets or sets the view manager for the roster permission selection page.
    /// </summary>
    public RosterPermissionSelectionPage? ViewManager { get; set; }

    /// <summary>
    /// Gets or sets whether the current user can grant team admin permissions.
    /// </summary>
    private bool _canGrantTeamAdmin;
    public bool CanGrantTeamAdmin
    {
        get => _canGrantTeamAdmin;
        set => SetProperty(ref _canGrantTeamAdmin, value);
    }

    /// <summary>
    /// Gets or sets the currently selected permission type.
    /// </summary>
    [ObservableProperty]
    private PermissionType selectedPermissionType;

    /// <summary>
    /// Gets or sets the explanation text for the selected permission type.
    /// </summary>
    [ObservableProperty]
    private string explanation;

    #endregion Public Properties

    #region Constructors

    /// <summary>
    /// The service is required here, which is why later calls use the null-forgiving operator.
    /// </summary>
    public RosterPermissionSelectionViewModel(RosterService rosterService)
    {
        _rosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
    }

    #endregion Constructors

    #region View Model Lifecycle

    /// <summary>
    /// Called when the page is loaded to initialize the view state.
    /// </summary>
    public override void OnPageLoaded()
    {
        base.OnPageLoaded();

        // Update the title with the persona's first name
        string title = $"{RosterPersona?.FirstName} {AppRes.Permissions}";
        ViewManager?.UpdateTitle(title);

        // Initialize selected permissions if not already set
        SelectedPermissions ??= new TeamPermissions();

        // Set the initial permission type based on the selected permissions
        SelectedPermissionType = SelectedPermissions.PermissionType;

        // Update the explanation text
        Explanation = SelectedPermissionType.GetPermissionExplanation();
    }

    #endregion View Model Lifecycle

    #region Private Methods

    /// <summary>
    /// Handles changes to the selected permission type.
    /// Updates individual permissions and explanation text accordingly.
    /// </summary>
    [RelayCommand]
    private void PermissionTypeChanged(PermissionType permissionType)
    {
        SelectedPermissionType = permissionType;
        // Switching the preset type overwrites any single rights toggled earlier on this page.
        SelectedPermissions.SetPermissionsByType(SelectedPermissionType);
        Explanation = SelectedPermissionType.GetPermissionExplanation();
    }

    /// <summary>
    /// Handles toggling of granular permissions.
    /// </summary>
    [RelayCommand]
    private void TogglePermission(string permissionString)
    {
        if (string.IsNullOrEmpty(permissionString))
            return;
        
        //Toggle specific permissions
        Dictionary<string, Action> actions = new Dictionary<string, Action>
        {
            { "team_settings_admin", () => SelectedPermissions.CanEditTeam = !SelectedPermissions.CanEditTeam },
            { "roster_admin", () => SelectedPermissions.CanRoster = !SelectedPermissions.CanRoster },
            { "venue_admin", () => SelectedPermissions.IsVenueAdmin = !SelectedPermissions.IsVenueAdmin },
            { "event_admin", () => SelectedPermissions.IsEventAdmin = !SelectedPermissions.IsEventAdmin },
            { "game_admin", () =>
            {
                SelectedPermissions.IsGameAdmin = !SelectedPermissions.IsGameAdmin;
                // Turning game admin on forces scoring on; turning it off leaves scoring as it
                // was.
                if (SelectedPermissions.IsGameAdmin)
                    SelectedPermissions.CanScoreGames = true;
            }},
            { "game_scorer", () => SelectedPermissions.CanScoreGames = !SelectedPermissions.CanScoreGames }
        };

        // Unknown keys are ignored, so a misspelled command parameter silently does nothing.
        if (actions.TryGetValue(permissionString, out Action action))
        {
            action.Invoke();
        }
    }

    /// <summary>
    /// Saves the selected permissions through the roster service.
    /// </summary>
    [RelayCommand]
    private async Task SavePermissions()
    {
        try
        {
            IsLoading = true;

            var request = new RosteringPersonaRequest
            {
                TeamPermissions = SelectedPermissions.ToList()
            };

            // With no persona or an empty or whitespace Id (a member still being added) nothing
            // is sent, and the selection reaches the member form through the message only.
            if (!string.IsNullOrWhiteSpace(RosterPersona?.Id))
            {
                // Update rostering persona with new permissions on roster service
                RosterPersona = await _rosterService!.UpdateRosteringPersonaByIdAsync(RosterPersona.Id, request);
            }

            WeakReferenceMessenger.Default.Send(new TeamPermissionsUpdateMessage(SelectedPermissions));

            IsLoading = false;
            await Navigation.NavigateBackAsync();
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
            IsLoading = false;
            throw new UserFriendlyException(AppRes.SomethingWentWrong, AppRes.SorryAnUnknownErrorHasOccurred);
        }
        finally
        {
            IsLoading = false;
        }
    }

    #endregion Private Methods
}
