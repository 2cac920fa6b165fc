/*
 * Builds the profile screen for one guarded household member. On page load it assembles, on the
 * main thread, a list of cell models: an avatar header, a contact section of the member plus
 * active and pending guardians, and a profile-information section. That list is published through
 * GuardedAccountItems. The persona and household list arrive as navigation query properties, and
 * every builder reads GuardedAccountpersona. The tab bar routes to guardian management or editing,
 * and the instance receives GuardedAccountUpdateItemMessage from construction until Dispose,
 * rebuilding when the persona Id matches and forwarding the change as
 * HouseHoldProfileUpdateItemMessage.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix._Common.ViewModels.Navigation;
using AppRes=LanvaNix.Resources.Strings.AppRes;
namespace LanvaNix.Features.Account.GuardedAccount;

/// <summary>
/// The ViewModel for the guarded account profile options.
/// </summary>
[QueryProperty(nameof(GuardedAccountpersona), "Persona")]
[QueryProperty(nameof(HouseHoldPersonas), "List")]
public partial class GuardedAccountViewModel : BaseViewModel, IRecipient<GuardedAccountUpdateItemMessage>
{
    /// <summary>
    /// Backing field for the generated GuardedAccountpersona property, filled from the "Persona"
    /// query parameter; all list builders and navigation actions read it.
    /// </summary>
    [ObservableProperty]
    private Persona guardedAccountpersona;

    [ObservableProperty]
    private TabBarActionModel tabBarItems;

    /// <summary>
    /// Filled from the "List" query parameter and only passed on to the add-guardian route.
    /// </summary>
    [ObservableProperty]
    private List<Persona> houseHoldPersonas;

    /// <summary>
    /// Replaced with a new collection on each load rather than edited in place, so the view rebinds
    /// to the whole list.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<ViewItem> guardedAccountItems;

    /// <summary>
    /// Kept so UpdateAvatarImage can change the image URL on the same Avatar instance already shown
    /// in the list.
    /// </summary>
    protected AvatarNavigationModel avatar;
    protected SEUserPersonaRefitProviderService PersonaProvider { get; }

    public GuardedAccountViewModel(SEUserPersonaRefitProviderService personaProvider)
    {
        this.PersonaProvider = personaProvider ?? throw new System.ArgumentNullException(nameof(personaProvider));
        
        // Registers this instance through its IRecipient implementation; Dispose unregisters it so
        // no messages arrive afterwards.
        WeakReferenceMessenger.Default.Register(this);
        ShowsProgressIndicator = false;
    }

    protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // The build is posted to the main thread and the returned task completes at once, so the
        // list may not exist yet when this method returns.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            SetTabBar();
            
            // Section order is fixed: avatar first, then the contact section, which may be empty
            // and headerless, then the profile section, which always has a header.
            List<ViewItem> items = [];

            ViewItem? userInformation = AddUserProfileItems();
            List<ViewItem>? contactInfo = AddContactInformationItems();
            List<ViewItem>? personalInfo = AddPersonalInformationItems();

            items.Add(userInformation);
            items.AddRange(contactInfo);
            items.AddRange(personalInfo);

            GuardedAccountItems = new ObservableCollection<ViewItem>(items);
        });

        return Task.CompletedTask;
    }

    protected virtual void SetTabBar()
    {
        // Built only once, so a reload keeps the existing tab bar and its commands.
        if (TabBarItems is null)
        {
            ObservableCollection<TabBarActionItem> menuItems = new()
            {
                new TabBarActionItem()
                {
                    ActionItemTitle = AppRes.Guardian,
                    ActionItemImage = ImageResourceManager.Guardian,
                    TapCommand = new Command(GuardianOptionSelected)
                },
                new TabBarActionItem()
                {
                    IsEmptySpace = true
                },
                new TabBarActionItem()
                {
                    ActionItemTitle = AppRes.Edit,
                    ActionItemImage = ImageResourceManager.EditPencilBlue,
                    TapCommand = new Command(EditProfileOptionSelected)
                },
            };
            TabBarItems = new TabBarActionModel(menuItems);
        }
    }
    
    protected virtual ViewItem AddUserProfileItems()
    {
        // A null persona leaves the image URL, initials and sub label null; the camera badge
        // starts the avatar picker.
        avatar = new AvatarNavigationModel
        {
            Avatar = new Avatar
            {
                Size = 145,
                ImageUrl = GuardedAccountpersona?.GetAvatarUrl(),
                PlaceholderLetters = GuardedAccountpersona?.FirstLastName?.GetInitials(),
                BottomBadgeImageSource = ImageResourceManager.Instance.Camera,
                BottomBadgeCommand = new AsyncRelayCommand(UpdateAvatarImage),
                ShowBottomBadge = true,
                HasShadow = true
            },
            SubLabel = GuardedAccountpersona?.FirstLastName,
            NavigateToBackCommand = this.NavigateToBackCommand
        };
        return avatar;
    }

    private async Task UpdateAvatarImage()
    {
        FileResult fileResult = await MediaSelectionUtil.GetSelectedMediaFileResultAsync();

        // Only runs when a file was picked and the avatar model exists; a member with no
        // current URL gets the picked photo as a first avatar.
        if (!string.IsNullOrEmpty(fileResult?.FullPath) && avatar?.Avatar != null)
        {
            string updatedAvatarPath = fileResult.FullPath;
            // The avatar shows the picked local file at once, before the upload below runs.
            avatar.Avatar.ImageUrl = updatedAvatarPath;
            ShowsProgressIndicator = true;

            // The second delegate clears the progress indicator set just above.
            await ExecuteTaskWithLoadingAsync(async () =>
                {
                    await MediaSelectionUtil.UserPersonaAvatarUpdateAsync(GuardedAccountpersona?.Id.ToString(), fileResult);

                    // Only the profile image whose type matches "crop" case-insensitively is
                    // repointed to the local path; when none exists, no household message is sent.
                    ProfileImage? cropImage = GuardedAccountpersona?.ProfileImages?
                        .FirstOrDefault(i => i.ImageType.EqualsIgnoreCase("crop"));

                    if (cropImage != null)
                    {
                        cropImage.Url = updatedAvatarPath;
                        // Lets other screens holding household data pick up the new image.
                        WeakReferenceMessenger.Default.Send(new HouseHoldProfileUpdateItemMessage(GuardedAccountpersona));
                    }
                },
                () =>
                {
                    ShowsProgressIndicator = false;
                }).ConfigureAwait(false);
        }
    }

    protected virtual List<ViewItem> AddContactInformationItems()
    {
        List<ViewItem> info = [];

        // The member's own User is shown first, wrapped in a PersonaListener so it goes through
        // the same builder as the guardians.
        if (GuardedAccountpersona?.User != null)
        {
            ViewItem? userInfo = GetActiveGuardians(new PersonaListener { User = GuardedAccountpersona.User });
            if (userInfo != null)
            {
                info.Add(userInfo);
            }
        }

        IList<PersonaListener>? personaListeners = GuardedAccountpersona?.PersonaListeners;
        if (personaListeners != null)
        {
            // Statuses are matched case-insensitively, and all active listeners come before all
            // pending ones; listeners with any other status are not shown.
            var activeGuardianModels = personaListeners
                .Where(x => x.Status.EqualsIgnoreCase("active"))
                .Select(GetActiveGuardians)
                .Where(item => item != null)
                .ToList();

            if (activeGuardianModels.Count > 0)
            {
                info.AddRange(activeGuardianModels);
            }

            var pendingGuardianModels = personaListeners
                .Where(x => x.Status.EqualsIgnoreCase("pending"))
                .Select(GetPendingGuardianItem)
                .Where(item => item != null)
                .ToList();

            if (pendingGuardianModels.Count > 0)
            {
                info.AddRange(pendingGuardianModels);
            }
        }

        // The header is inserted only when at least one contact row exists, so an empty section
        // disappears entirely.
        if (info.Count > 0)
        {
            ViewItem headerModel = AddHeaderCell(AppRes.ContactInformation);
            info.Insert(0, headerModel);
        }

        return info;
    }
    
    protected virtual ViewItem? GetActiveGuardians(PersonaListener? guardian)
    {
        // The name may stay null, while a missing phone or primary email becomes BlankDataFiller;
        // the phone comes from the first number and the email from the first address flagged
        // primary.
        string? avatarUrl = guardian?.User?.GetAvatarUrl();
        string? initials = guardian?.User?.FirstLastName?.GetInitials();

        Avatar avatarModel = new()
        {
            Size = 45,
            ImageUrl = avatarUrl,
            PlaceholderLetters = initials
        };

        string? userName = guardian?.User?.FirstLastName;
        string phoneNumber = guardian?.User?.PhoneNumbers?
                                 .FirstOrDefault()?.FormattedPhoneNumber()
                             ?? AppRes.BlankDataFiller;

        string emailAddress = guardian?.User?.EmailAddresses?
                                  .FirstOrDefault(x => x.IsPrimary == true)?.Address
                              ?? AppRes.BlankDataFiller;

        return new UserContactInfoModel
        {
            Avatar = avatarModel,
            UserName = userName,
            PhoneNumber = phoneNumber,
            EmailAddress = emailAddress
        };
    }
    
    protected virtual ViewItem? GetPendingGuardianItem(PersonaListener? guardian)
    {
        // The email falls back from the listener's EmailAddress to ListeneeEmailAddress to an
        // empty string, and the placeholder initials come from that email.
        string emailAddress = guardian?.EmailAddress?.Address ?? guardian?.ListeneeEmailAddress ?? string.Empty;

        Avatar avatarModel = new()
        {
            Size = 45,
            PlaceholderLetters = emailAddress?.GetInitials()
        };

        // Captures the listener, so its Id is read only when the resend button is tapped.
        Command? resendInviteCommand = new Command(() =>
        {
            ResendInvite(guardian.Id.ToString());
        });

        return new UserInvitationPendingModel
        {
            Avatar = avatarModel,
            EmailAddress = emailAddress,
            ResendInviteCommand = resendInviteCommand
        };
    }
    
    protected virtual void ResendInvite(string memberId)
    {
        // Runs on the thread pool without being awaited; the alert reports success or a generic
        // error based on the returned flag.
        Task.Run(async () =>
        {
            bool success = await PersonaProvider.PersonaListeneeInviteResendInviteByIdAsync(memberId);
            string message = success ? AppRes.InviteSentSuccesfully : AppRes.SomethingWentWrong;
            Alerts.DisplayAlert(message);
        });
    }

    protected virtual List<ViewItem> AddPersonalInformationItems()
    {
        // The header is always added, so this section always appears, and the date of birth and
        // gender rows are added even when their values are null.
        List<ViewItem> personalInfoItems = new()
        {
            this.AddHeaderCell(AppRes.ProfileInformation)
        };

        // Blank numbers are skipped and each remaining one gets its own row; for example, two
        // numbers with one blank give a single phone row.
        List<ViewItem>? phoneNumberModels = GuardedAccountpersona?.PhoneNumbers?
            .Where(x => !string.IsNullOrWhiteSpace(x?.Number))
            .Select(x => this.AddInformationCell(AppRes.PhoneNumber,
                x?.Number?.FormatPhoneNumber()))
            .ToList();

        if ((phoneNumberModels?.Count ?? 0) > 0)
            personalInfoItems.AddRange(phoneNumberModels);

        // Email rows follow the same rule as phone rows: blank addresses are dropped, and each
        // remaining address gets its own row.
        List<ViewItem>? emailModels = GuardedAccountpersona?.EmailAddresses?
            .Where(x => !string.IsNullOrWhiteSpace(x?.Address))
            .Select(x => this.AddInformationCell(AppRes.EmailEntryLabel, x?.Address))
            .ToList();

        if ((emailModels?.Count ?? 0) > 0)
            personalInfoItems.AddRange(emailModels);

        string? dateOfBirth = GuardedAccountpersona?.DateOfBirth.RearrangeStringDate();
        ViewItem birthdayModel = this.AddInformationCell(AppRes.DateOfBirth, dateOfBirth);
        personalInfoItems.Add(birthdayModel);

        string? gender = GuardedAccountpersona?.Gender?.CapitalizeFirstLetter();
        ViewItem genderModel = this.AddInformationCell(AppRes.Gender, gender);
        personalInfoItems.Add(genderModel);

        return personalInfoItems;
    }

    protected virtual ViewItem AddInformationCell(string title,
        string? info)
    {
        InformationCellModel informationModel = new()
        {
            Title = title,
            Information = info ?? AppRes.BlankDataFiller
        };
        return informationModel;
    }

    protected virtual ViewItem AddHeaderCell(string title)
    {
        HeaderCellModel header = new()
        {
            PrimaryText = title
        };
        return header;
    }

    protected virtual void EditProfileOptionSelected()
    {
        Navigation.NavigateTo(Routes.Instance.EditGuardedProfileRoute,
            EditProfileQueryProperty.Create(GuardedAccountpersona),
            true);
    }

    /// <summary>
    /// Async void because it is invoked as a Command callback. A member with any listeners gets an
    /// action sheet to add or remove a guardian, and otherwise a confirmation to add one.
    /// </summary>
    protected virtual async void GuardianOptionSelected()

    {
        if (GuardedAccountpersona?.PersonaListeners?.Count > 0)
        {
            string[] buttonOptions =
                [AppRes.AddGuardian, AppRes.RemoveGuardian];

            string answer =
                await Alerts.DisplayActionSheetAsync(null, null, null, buttonOptions);

            // A dismissed sheet or an answer outside the two options is ignored.
            if (buttonOptions.Contains(answer))
            {
                if (answer == AppRes.AddGuardian)
                {
                    Navigation.NavigateTo(Routes.Instance.AddGuardian,
                        AddAGuardianQueryProperty.Create(HouseHoldPersonas,
                            GuardedAccountpersona));
                }
                else
                {
                    Navigation.NavigateTo(Routes.Instance.RemoveGuardian,
                        RemoveGuardianQueryProperty.Create(GuardedAccountpersona));
                }
            }
            return;
        }

        bool answerValue = await Alerts.DisplayActionAlertAsync(null,
            AppRes.AddGuardian, AppRes.Add, AppRes.Cancel);
        if (answerValue)
        {
            Navigation.NavigateTo(Routes.Instance.AddGuardian,
                AddAGuardianQueryProperty.Create(HouseHoldPersonas, GuardedAccountpersona));
            return;
        }
    }

    
    // - MARK: - IRecipient Methods
    
    public virtual void Receive(GuardedAccountUpdateItemMessage updatedPersona)
    {
        // Messages about other personas are ignored; a matching one replaces the persona and
        // rebuilds the list.
        if (updatedPersona.Value != null &&
            GuardedAccountpersona.Id == updatedPersona.Value.Id)
        {
            
            this.GuardedAccountpersona = updatedPersona.Value;
            ReloadPage();
            // The change is re-broadcast as a household message so household-level views see it
            // too.
            WeakReferenceMessenger.Default.Send(new HouseHoldProfileUpdateItemMessage(GuardedAccountpersona));
        }
    }

    // - MARK: - Dispose Pattern
    
    protected override void Dispose(bool disposing)
    {
        // Unregisters before base disposal so the messenger stops delivering updates to this
        // instance.
        WeakReferenceMessenger.Default.UnregisterAll(this);
        base.Dispose(disposing);
    }
}
