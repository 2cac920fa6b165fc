/*
 * Builds the account screen as one flat list of view items: a profile avatar card, a personal
 * information section, and a household section when other personas exist. Each load clears the
 * list and checks authentication. It then splits the user's personas into the "self" persona and
 * the "other" household profiles and calls the three Add methods in that order, which fixes
 * display order. A logout event and the household update message both lead back to a reload.
 * Dispose removes the event and messenger subscriptions that the constructor adds.
 */
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using DevExpress.Data.XtraReports.Native;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix._Common.Cells;
using LanvaNix.Features.Settings.ViewModels;
using LanvaNix.Features.WebView;
using ViewItem = LanvaNix._Common.Cells.Models.ViewItem;

namespace LanvaNix.Features.Account;

/// <summary>
/// Carries a changed household Persona; the receiver reloads the whole page rather than patching
/// one row, so the payload itself is not read.
/// </summary>
public class HouseHoldProfileUpdateItemMessage : ValueChangedMessage<Persona>
{
    public HouseHoldProfileUpdateItemMessage(Persona value) : base(value)
    {
    }
}

public partial class AccountViewModel : LanvaNix._Common.ViewModels.BaseViewModel, IRecipient<
    HouseHoldProfileUpdateItemMessage>
{
    [ObservableProperty]
    private ObservableRangeCollection<ViewItem>? accountItems;

    [ObservableProperty]
    private Persona? userPersona;

    /// <summary>
    /// Holds the household personas of type "other" from the last load; every row hands the whole
    /// list on to the guarded account route, not just the tapped persona.
    /// </summary>
    protected List<Persona>? householdProfiles;
    protected AvatarNavigationModel? avatar;
    
    public ICommand NavigateToSettingsCommand => new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.Settings));

    protected AuthenticationService AuthenticationService { get; }

    protected readonly string CacheUserPersonasKey = nameof(CacheUserPersonasKey);

    public AccountViewModel(AuthenticationService authenticationService)
    {
        AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        // The service's event keeps a reference to this view model until Dispose removes the
        // handler.
        AuthenticationService.LogOutSuccess += AuthenticationServiceLogOutSuccess;
        // Registers through the IRecipient interface for HouseHoldProfileUpdateItemMessage;
        // Dispose unregisters explicitly even though the reference is weak.
        WeakReferenceMessenger.Default.Register(this);
        AccountItems = new ObservableRangeCollection<ViewItem>();
    }

    protected override async Task LoadPageAsync(PageLoadArgs<LanvaNix._Common.ViewModels.NullDataLoadOptions> loadArgs)
    {
        // Clearing first means an unauthenticated load leaves the list empty instead of keeping a
        // previous user's items.
        AccountItems.Clear();

        var isAuthenticated = await AuthenticationService.IsAuthenticatedAsync();
        if (isAuthenticated is false)
        {
            // Leaves the page marked as needing a load, so this empty result is not treated as a
            // finished load.
            SetNeedsPageLoad();
            return;
        }

        var personas = await AuthenticationService.GetAuthenticatedUserPersonasAsync();
        // Type matching ignores case; if no persona has type "self", UserPersona is null and every
        // profile cell falls back to placeholders.
        UserPersona = personas?.FirstOrDefault(u => u.Type.EqualsIgnoreCase("self"));
        householdProfiles = personas?.Where(u => u.Type.EqualsIgnoreCase("other")).ToList();

        var userInfoViewItem = AddUserProfileItems();
        var personalInformationItems = AddPersonalInformationItems();
        var householdInformationItems = AddHouseholdInformationItems();

        List<ViewItem> profileItems = [userInfoViewItem];
        profileItems.AddRange(personalInformationItems);
        profileItems.AddRange(householdInformationItems);

        AccountItems.AddRange(profileItems);
    }

    protected virtual ViewItem AddUserProfileItems()
    {
        // Kept in the avatar field as well as returned, so the item built here stays reachable
        // after the list is built.
        avatar = new AvatarNavigationModel()
        {
            Avatar = new Avatar()
            {
                Size = 145,
                ImageUrl = UserPersona?.GetAvatarUrl(),
                PlaceholderLetters = UserPersona?.FirstLastName?.GetInitials(),
                ShowBottomBadge = true,
                HasShadow = true,
                BottomBadgeImageSource = ImageResourceManager.Instance.Camera,
                BottomBadgeCommand = new AsyncLockedCommand(UpdateAvatarImage)
            },
            SubLabel = UserPersona?.FirstLastName,
            IsEditVisible = true,
            EditCommand = new AsyncLockedCommand(EditProfile)
        };

        return avatar;
    }

    private async Task UpdateAvatarImage()
    {
        // With no selection or an empty path, the method returns before any loading indicator
        // appears.
        var fileResult = await MediaSelectionUtil.GetSelectedMediaFileResultAsync();
        if (string.IsNullOrEmpty(fileResult?.FullPath))
        {
            return;
        }

        var updatedAvatarPath = fileResult.FullPath;
        var updatingAccountItem = AccountItems?.OfType<AvatarNavigationModel>().FirstOrDefault();
        await ExecuteTaskWithLoadingAsync(async () =>
        {
            if (updatingAccountItem is not null)
            {
                // If the item is no longer in the list, IndexOf gives -1 and the reassignment is
                // skipped. Otherwise, putting the same instance back at its own index raises a
                // replace notification, so bound views redraw the new ImageUrl.
                var location = AccountItems?.IndexOf(updatingAccountItem) ?? 0;

                // The local file path is shown at once, before the upload returns.
                updatingAccountItem.Avatar.ImageUrl = updatedAvatarPath;
                if (location >= 0 && location <= AccountItems?.Count)
                {
                    AccountItems[location] = updatingAccountItem;
                }


                // Because of ConfigureAwait(false), the persona assignment and the message send
                // after it may run off the UI thread.
                var updatedPersona = await MediaSelectionUtil.UserPersonaAvatarUpdateAsync(UserPersona?.Id.ToString(), fileResult).ConfigureAwait(false);
                UserPersona = updatedPersona;
                // Listeners receive the local file path, not an address returned by the upload.
                WeakReferenceMessenger.Default.Send(new UserAvatarUpdateItemMessage(updatedAvatarPath));
            }
        }).ConfigureAwait(false);
    }

    protected virtual List<ViewItem> AddPersonalInformationItems()
    {
        // Only the first phone number is shown; a null anywhere in the chain ends up as
        // BlankDataFiller through AddInformationCell.
        var phone = AddInformationCell(AppRes.MobilePhoneNumber, UserPersona?.PhoneNumbers?.FirstOrDefault()?.FormattedPhoneNumber());
        var email = AddInformationCell(AppRes.PrimaryEmailAddress, UserPersona?.EmailAddresses?.FirstOrDefault(e => e.IsPrimary)?.Address);

        List<ViewItem> items = [
            new HeaderCellModel()
            {
                PrimaryText = AppRes.ProfileInformation
            },
            phone,
            email,
        ];


        if (UserPersona?.EmailAddresses?.Count >= 1)
        {
            // Takes the first non-primary address; if there is none, the cell shows the blank
            // filler.
            var secondaryEmail = AddInformationCell(AppRes.SecondaryEmailAddress, UserPersona?.EmailAddresses?.FirstOrDefault(x => x.IsPrimary == false)?.Address);
            items.Add(secondaryEmail);
        }

        return items;
    }

    protected virtual ViewItem AddInformationCell(string title, string? info)
    {
        return new InformationCellModel
        {
            Title = title,
            Information = info ?? AppRes.BlankDataFiller,
        };
    }

    protected virtual List<ViewItem> AddHouseholdInformationItems()
    {
        List<ViewItem> items = [];

        // A null or empty household list adds neither the header nor any rows.
        if (householdProfiles?.Count > 0)
        {
            items.Add(new HeaderCellModel()
            {
                PrimaryText = AppRes.HouseHoldInformation
            });

            foreach (var persona in householdProfiles)
            {
                var viewModel = GetHouseHoldMembersItems(persona);
                items.Add(viewModel);
            }
        }

        return items;
    }

    protected virtual PersonaAvatarPrimarySecondaryStackedActionCellModel GetHouseHoldMembersItems(Persona? persona)
    {
        // A null persona gives an empty name string, so GuardiansLists is formatted with nothing
        // inserted.
        var guardianNames = persona?.GetGuardiansListString(UserPersona, persona?.User) ?? string.Empty;
        var information = new PersonaAvatarPrimarySecondaryStackedActionCellModel()
        {
            Persona = persona,
            PrimaryText = persona?.FirstLastName ?? string.Empty,
            SecondaryText = string.Format(AppRes.GuardiansLists, guardianNames),
            OnCellClickCommand = NavigateToGuardedAccount(persona),
            Avatar = new Avatar()
            {
                HeightRequest = 45,
                ImageUrl = persona?.GetAvatarUrl(),
                PlaceholderLetters = persona?.UserInitials
            }
        };

        return information;
    }

    /// <summary>
    /// Each cell captures its own persona, but householdProfiles is read only when the command
    /// runs, so it reflects the latest load.
    /// </summary>
    protected virtual Command NavigateToGuardedAccount(Persona? guardedPersona)
    {
        return new Command(() =>
        {
            Navigation.NavigateTo(Routes.Instance.GuardedAccount, GuardedAccount.GuardedAccountQueryProperty.Create(householdProfiles, guardedPersona));
        });
    }

    /// <summary>
    /// Opens a fixed address in the in-app web view, titled with the EditProfile string.
    /// </summary>
    private async Task EditProfile()
    {
        var url = "https://user.example/users/sign_in?user_return_to=https%3A%2F%2Flogin.example%2Faccount%3Flayout%3Dpl";
        await Navigation.NavigateToAsync(Routes.Instance.Webview, WebViewQueryProperty.Create(new WebViewItem
        {
            Title = AppRes.EditProfile,
            Url = url
        }));
    }

    protected virtual void AuthenticationServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
    {
        // Clears at once so no signed-out user's data stays visible; the next load rebuilds the
        // list.
        AccountItems.Clear();
        SetNeedsPageLoad();
    }

    public virtual void Receive(HouseHoldProfileUpdateItemMessage updatedPersona)
    {
        // Reloading fetches every persona again, so a change to any household member appears.
        ReloadPage();
    }


    protected override void Dispose(bool disposing)
    {
        // Undoes the constructor's subscriptions in the same order they were added.
        AuthenticationService.LogOutSuccess -= AuthenticationServiceLogOutSuccess;
        WeakReferenceMessenger.Default.UnregisterAll(this);
        base.Dispose(disposing);
    }
}
