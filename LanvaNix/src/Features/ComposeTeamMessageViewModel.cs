/*
 * View model for writing or replying to a team message. Shell passes the team and the optional
 * message being answered through query properties. LoadPageAsync fetches the user's persona and
 * the team roster, then builds the recipient picker and the subject and message fields. Recipients
 * are tracked in selectedEmails, with allMembersSelected marking when the "All Players and Staff"
 * entry is chosen. Sending validates the fields, builds a PostTeamMessage, posts it, tells
 * listeners to reload the Sent folder and navigates back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using System.Collections.ObjectModel;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.ViewModels;
using LanvaNix._Common.Utils;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Features;
[QueryProperty(nameof(Team), nameof(TSTeam))]
[QueryProperty(nameof(TeamMessageItem), nameof(TeamMessageItem))]
public partial class ComposeTeamMessageViewModel : BaseViewModel
{
    #region Observable Props

    [ObservableProperty]
    private TSTeam team;

    [ObservableProperty]
    private TeamMessageItem teamMessageItem;

    [ObservableProperty]
    private bool isSendable;

    [ObservableProperty]
    private GenericEntryViewItem toEntryItem;

    [ObservableProperty]
    private GenericEntryViewItem subjectEntryItem;

    [ObservableProperty]
    private GenericEntryViewItem messageEntryItem;

    [ObservableProperty]
    private ObservableCollection<EmailBottomSheetItem> emailItems;

    [ObservableProperty]
    private BottomSheetPickerModel emailBottomSheetPicker;

    #endregion

    #region Public Props

    public ComposeTeamMessagePage ViewManager { get; set; }

    #endregion

    #region Protected Props

    protected List<SeasonedRosteredMember> seasonedMembers;
    protected Persona userPersona;
    /// <summary>
    /// Current recipients. In all-members mode it holds every item of EmailItems, including the
    /// synthetic "All Players and Staff" entry.
    /// </summary>
    protected List<EmailBottomSheetItem> selectedEmails = [];
    /// <summary>
    /// True while the "All Players and Staff" entry is chosen. HandleAllMembersSelection flips it
    /// and HandleIndividualEmailSelection clears it.
    /// </summary>
    protected bool allMembersSelected;

    protected TeamService TeamService { get; }

    protected AuthenticationService AuthService { get; }

    protected bool IsReplying => TeamMessageItem is not null;

    protected bool IsRalradexTeam => Team.IsRalradexTeam();

    #endregion

    public ComposeTeamMessageViewModel(
        TeamService teamService,
        AuthenticationService authService)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
        // Starts empty so that SetEmailBottomSheetItems fills it only once; a later load sees
        // Count > 0 and leaves the list as it is.
        EmailItems = [];
    }

    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // Both requests start before either is awaited, so they run at the same time; reading
        // Result afterwards does not block because WhenAll has completed.
        var userPersonaTask = AuthService.GetUserSelfPersonaAsync();
        var seasonedRosteredMembersTask = TeamService.GetTeamRosterPersonasAsync(Team, true);

        await Task.WhenAll(userPersonaTask, seasonedRosteredMembersTask);

        userPersona = userPersonaTask.Result;
        // Sorted by name, so the picker lists members alphabetically after the "All Players and
        // Staff" entry.
        seasonedMembers = seasonedRosteredMembersTask.Result.OrderBy(x => x.Name).ToList();

        // Check to ensure the roster has at least one member
        if (!seasonedMembers.Any())
        {
            await Alerts.DisplayAlertAsync(AppRes.NoRosteredMembers, AppRes.UnableToSendMessagesWithEmptyRoster, AppRes.Back);
            Navigation.NavigateBack();
            // Returning here leaves the picker and the entry fields unset for an empty roster.
            return;
        }

        // Must run after userPersona and seasonedMembers are assigned above, because the picker
        // items filter and preselect members using them.
        SetEmailBottomSheetPicker();
        SetEntryFields();
    }

    protected virtual void SetEntryFields()
    {
        // When replying, an original subject "Lunch" becomes "Re: Lunch"; a missing subject leaves
        // just "Re: ".
        var subjectValue = IsReplying ? ($"Re: { TeamMessageItem?.Value?.Subject}") : string.Empty;

        SubjectEntryItem = new GenericEntryViewItem
        {
            Title = AppRes.Subject,
            Placeholder = AppRes.Subject,
            Value = subjectValue,
            ShowMessageError = false,
            MessageError = string.Format(AppResourceManager["XCanNotBeBlank"].ToString(), AppRes.Subject),
        };

        MessageEntryItem = new GenericEntryViewItem
        {
            Title = AppRes.Message,
            Placeholder = AppRes.Message,
            ShowMessageError = false,
            MessageError = string.Format(AppResourceManager["XCanNotBeBlank"].ToString(), AppRes.Message),
        };
    }

    protected virtual void SetEmailBottomSheetPicker()
    {
        EmailBottomSheetPicker = new BottomSheetPickerModel()
        {
            Title = AppRes.ReplyTo,
            ShowPickerBottomSheet = new Command(ShowEmailBottomView),
        };

        // The picker object is assigned before the items are built, because
        // SetEmailBottomSheetItems writes its SelectedItemText.
        SetEmailBottomSheetItems();
    }

    protected virtual void SetEmailBottomSheetItems()
    {
        if (EmailItems is not null && EmailItems.Count is 0)
        {
            // The first entry is a synthetic member with only a Name.
            // HandleIndividualEmailSelection relies on it being at index 0, and EmailSelected
            // recognizes it by that name.
            EmailItems.Add(new EmailBottomSheetItem
            {
                SeasonedRosteredMember = new SeasonedRosteredMember
                {
                    Name = AppRes.AllPlayersAndStaff,
                }
            });

            if (seasonedMembers is not null)
            {
                foreach (var item in seasonedMembers)
                {
                    // Null entries and the current user are left out, so the user cannot address
                    // themselves.
                    if (item is not null && item.PersonaId != userPersona?.Id)
                    {
                        var emailItem = new EmailBottomSheetItem()
                        {
                            SeasonedRosteredMember = item
                        };

                        // Preselect the sender when replying
                        var isSender = TeamMessageItem?.Value?.FromPersonaIds?.Contains(item.PersonaId) ?? false;
                        // For example, when replying to a message from persona 42, member 42
                        // starts checked and is already counted as a recipient.
                        if (IsReplying && isSender)
                        {
                            emailItem.IsItemSelected = true;
                            selectedEmails?.Add(emailItem);
                        }

                        EmailItems.Add(emailItem);
                    }
                }
                // The picker shows the initials of any preselected senders.
                EmailBottomSheetPicker.SelectedItemText = (selectedEmails?.Select(x => x.SeasonedRosteredMember.UserInit).ToList()).SequentialCommas();
            }
        }
    }
    protected virtual void ShowEmailBottomView()
    {
        ViewManager.ShowEmailBottomView();
    }

    [RelayCommand]
    protected virtual void EmailSelected(EmailBottomSheetItem emailItem)
    {
        if (emailItem is null)
        {
            throw new ArgumentNullException(nameof(emailItem));
        }

        // Clears the missing-recipient warning as soon as the user taps any entry.
        EmailBottomSheetPicker.ShowRequriedWarning = false;

        // Toggle item's IsItemSelected property
        emailItem.IsItemSelected = !emailItem.IsItemSelected;

        // Index
        int index = EmailItems.IndexOf(emailItem);
        if (index != -1)
        {
            // Assigning the same item back at its index raises a replace notification, so the list
            // redraws the toggled state.
            EmailItems[index] = emailItem;
        }

        // Handle "All Players and Staff" selection logic
        if (string.Equals(emailItem.SeasonedRosteredMember?.Name, AppRes.AllPlayersAndStaff, StringComparison.OrdinalIgnoreCase))
        {
            HandleAllMembersSelection(emailItem);
        }
        else
        {
            HandleIndividualEmailSelection(emailItem);
        }
    }

    // Helper method to handle 'All Players and Staff' selection
    protected virtual void HandleAllMembersSelection(EmailBottomSheetItem emailItem)
    {
        // allMembersSelected holds the state before this tap; it is flipped at the end.
        if (allMembersSelected)
        {
            // Deselect all items if "All Players and Staff" is unselected
            selectedEmails = [];
            EmailBottomSheetPicker.SelectedItemText = string.Empty;
        }
        else
        {
            // Deselect other items if "All Players and Staff" is selected
            foreach (var selectedEmail in selectedEmails)
            {
                // Individually checked rows are cleared visually, because the whole roster
                // replaces them as recipients.
                selectedEmail.IsItemSelected = false;
                int index = EmailItems.IndexOf(selectedEmail);
                if (index != -1)
                {
                    EmailItems[index] = selectedEmail;
                }
            }

            //Select all items
            selectedEmails = EmailItems.ToList();
            EmailBottomSheetPicker.SelectedItemText = AppRes.AllPlayersAndStaff;
        }

        allMembersSelected = !allMembersSelected;
    }

    // Helper method to handle individual email selection
    protected virtual void HandleIndividualEmailSelection(EmailBottomSheetItem emailItem)
    {
        // If "All Players and Staff" is selected, unselect it
        if (allMembersSelected)
        {
            // Leaving all-members mode drops the whole list, so the tapped member added below
            // becomes the only recipient.
            selectedEmails = [];
            EmailItems[0].IsItemSelected = false;
            // A self-assignment raises a replace notification so the first row refreshes.
            EmailItems[0] = EmailItems[0]; // Update the item in the collection
            allMembersSelected = !allMembersSelected;
        }

        // Toggle the selection of the regular item
        if (selectedEmails.Contains(emailItem))
        {
            selectedEmails.Remove(emailItem);
        }
        else
        {
            selectedEmails.Add(emailItem);
        }

        // Update picker text
        MainThread.BeginInvokeOnMainThread(() =>
        {
            EmailBottomSheetPicker.SelectedItemText = selectedEmails.Select(x => x.SeasonedRosteredMember?.UserInit).ToList().SequentialCommas();
        });
    }

    [RelayCommand]
    protected virtual async Task SendClickedAsync()
    {
        // CanSendMessage also sets the error flags, so a failed check shows its warnings on
        // screen.
        if (!CanSendMessage())
        {
            return;
        }

        var teamMessageRequestBody = await GetTeamMessageRequestBodyAsync();
        // A null body or a null post result keeps the user on the page with the draft intact.
        if (teamMessageRequestBody is null)
        {
            return;
        }

        var sendMessageResult = await TeamService.PostTeamMessageAsync(teamMessageRequestBody);
        if (sendMessageResult is null)
        {
            return;
        }

        var postedMessage = new TeamMessageItem()
        {
            Value = sendMessageResult
        };

        // Messages client has not fetched from service will be fetched the next time Sent folder is visited 
        WeakReferenceMessenger.Default.Send(new ReloadTeamMessagesFolder(FolderTypes.Sent));

        // Leaves directly after sending, without the discard prompt used by NavigateBackAsync.
        Navigation.NavigateBack();
    }

    protected virtual bool CanSendMessage()
    {
        if (SubjectEntryItem is null || MessageEntryItem is null || selectedEmails is null || EmailBottomSheetPicker is null)
        {
            return false;
        }

        var isSubjectValid = !string.IsNullOrWhiteSpace(SubjectEntryItem.Value!);
        var isMessageValid = !string.IsNullOrWhiteSpace(MessageEntryItem.Value!);
        // The count includes the all entry when all-members mode is on.
        var hasSelectedEmail = selectedEmails.Count > 0;

        EmailBottomSheetPicker.ShowRequriedWarning = !hasSelectedEmail;
        SubjectEntryItem.ShowMessageError = !isSubjectValid;
        MessageEntryItem.ShowMessageError = !isMessageValid;

        // For example, subject "Hi", a blank message and one recipient return false, and only the
        // message error is shown.
        return isSubjectValid && isMessageValid && hasSelectedEmail;
    }

    protected virtual async Task<PostTeamMessage?> GetTeamMessageRequestBodyAsync()
    {
        var message = new Message
        {
            Mode = "plaintext",
            Subject = SubjectEntryItem?.Value ?? string.Empty,
            Body = MessageEntryItem?.Value ?? string.Empty,
        };

        // Entries without a member or with PersonaId 0 are dropped, so recipients are persona ids
        // only.
        var teamMembers = selectedEmails.Where(x => x.SeasonedRosteredMember is not null && x.SeasonedRosteredMember.PersonaId != 0);
        var recipients = teamMembers.Select(x => x.SeasonedRosteredMember?.PersonaId ?? 0).ToList();

        string? teamId;
        // Non-Ralradex teams use their own Id together with this originator type; Ralradex teams send no
        // originator type and include the current season id.
        string? originatorType = "TeamService::Team";

        string currentSeasonId = string.Empty;
        // Ralradex teams send the id from TeamId(), no originator type, and the current season
        // looked up from the service.
        if (Team?.IsRalradexTeam() == true)
        {
            teamId = Team.TeamId();
            originatorType = null;

            var team = await TeamService.TeamInfoAsync(teamId);
            // Takes the season marked Current; if there is no team info or no current season, this
            // is an empty string.
            currentSeasonId = team?.Seasons?.FirstOrDefault(x => x.Current)?.Id.ToString() ?? string.Empty;
        }
        else
        {
            // Other teams send their own Id with the originator type and an empty SeasonId.
            teamId = Team!.Id;
        }

        return new PostTeamMessage
        {
            SeasonId = currentSeasonId,
            TeamId = teamId,
            Recipients = recipients,
            Message = message,
            OriginatorType = originatorType,
        };
    }


    #region Nav

    [RelayCommand]
    protected virtual async Task NavigateBackAsync()
    {
        // Back navigation happens only after the user confirms the discard; choosing Stay keeps
        // the draft.
        if (await Alerts.DisplayActionAlertAsync(
            title: AppRes.DiscardMessage,
            message: AppRes.DiscardTeamMessage,
            accept: AppRes.Discard,
            cancel: AppRes.Stay))
        {
            Navigation.NavigateBack();
        }
    }

    #endregion
}
