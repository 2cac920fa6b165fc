/*
 * Drives a profile-editing screen for a Persona received through the navigation query. Field view
 * items are built on the main thread after construction, then filled from the Persona when the
 * page loads, with an empty add row after any saved phone numbers and emails. Tapping a row's icon
 * either removes that row after the user confirms, or checks the last row of its list and appends
 * a new empty row. Saving checks every field and copies the values into the Persona, flagging
 * dropped phone numbers and emails with Destroy = 1. It then sends the Persona through the
 * provider, broadcasts the returned persona and navigates back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.Account.GuardedAccount;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace LanvaNix.Features
{

    [QueryProperty(nameof(Persona), "Persona")]
    public partial class EditProfileViewModel : BaseViewModel
    {

        /// <summary>
        /// Filled from the "Persona" query parameter. LoadPageAsync skips filling when it is null,
        /// but SaveTeam writes to it without a null check, so it must be set before saving.
        /// </summary>
        [ObservableProperty]
        private Persona persona;

        [ObservableProperty]
        private ObservableCollection<AddRemovePhoneNumberEntryViewItem> phoneNumberCollectionViewItems;

        /// <summary>
        /// Always recomputed as row count times 50, so two saved numbers plus the empty add row
        /// give 150.
        /// </summary>
        [ObservableProperty]
        private int phoneNumberCollectionViewHeight;

        [ObservableProperty]
        private ObservableCollection<AddRemoveEmailEntryViewItem> emailCollectionViewItems;

        [ObservableProperty]
        private int emailCollectionViewHeight;

        [ObservableProperty]
        private ObservableCollection<GenericCollectionViewItem> genericCollectionViewItems;

        /// <summary>
        /// The three gender choices, shared by reference with the bottom sheet through
        /// GenericCollectionViewItems so that IsSelected changes show in both. Created in
        /// ItemsInitialization, not in the constructor.
        /// </summary>
        protected List<GenericCollectionViewItem> genderList;

        public GenericEntryViewItem FirstNameViewItem { get; set; }

        public GenericEntryViewItem LastNameViewItem { get; set; }

        public GenericPickerViewItem GenderViewItem { get; set; }

        public GenericDateTimeViewItem DateOfBirthViewItem { get; set; }

        /// <summary>
        /// The page used to set the title and to show or hide the bottom sheet. Every use is
        /// null-conditional, so the view model also works without it.
        /// </summary>
        public EditProfilePage ViewManager { get; set; }

        protected SEUserPersonaRefitProviderService PersonaProvider { get; }

        /// <summary>
        /// The collections are created synchronously here, while the field view items are only
        /// posted to the main thread by ItemsInitialization.
        /// </summary>
        public EditProfileViewModel(SEUserPersonaRefitProviderService personaProvider) : base()
        {

            PersonaProvider = personaProvider ?? throw new ArgumentNullException(nameof(personaProvider));

            EmailCollectionViewItems = new ObservableCollection<AddRemoveEmailEntryViewItem>();
            PhoneNumberCollectionViewItems = new ObservableCollection<AddRemovePhoneNumberEntryViewItem>();

            ItemsInitialization();
        }

        protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            // Everything below changes bound collections and view items, so it runs on the main
            // thread.
            return MainThread.InvokeOnMainThreadAsync(() =>
            { 
                ViewManager?.UpdateTitle();

                // Without a Persona, only the empty add rows further down are appended.
                if (Persona != null)
                {
                    FirstNameViewItem.Value = Persona.FirstName;
                    LastNameViewItem.Value = Persona.LastName;

                    // Saved numbers become removable rows with the minus icon and are shown in
                    // formatted form.
                    foreach (var phoneNumber in Persona?.PhoneNumbers ?? new List<PhoneNumber>())
                    {
                        PhoneNumberCollectionViewItems?.Add(SetGetDefaultPhoneNumberItem(phoneNumber));
                    }

                    foreach (var email in Persona?.EmailAddresses ?? new List<EmailAddress>())
                    {
                       EmailCollectionViewItems?.Add(SetGetDefaultEmailItem(email));
                    }

                    // Matches the saved gender text case-insensitively against the enum
                    // description strings. With no match, the picker keeps its SelectGender
                    // placeholder and nothing is marked selected.
                    var gender = genderList?.FirstOrDefault(x => x.DisplayName.EqualsIgnoreCase(Persona?.Gender));
                    if (gender is not null)
                    {
                        gender.IsSelected = true;
                        GenderViewItem.Value = gender.DisplayName;
                    }

                    // Defaults to the current date. A missing or unparseable date of birth
                    // therefore leaves today, which SaveTeam treats as "not chosen" and does not
                    // write back.
                    DateOfBirthViewItem.DateTime = DateTime.Now;
                    if (DateTime.TryParse(Persona?.DateOfBirth, out DateTime dob))
                    {
                        DateOfBirthViewItem.DateTime = dob;
                    }
                }

                // The empty add row goes after the saved entries. With one saved number the list
                // has 2 rows, so the height becomes 100.
                PhoneNumberCollectionViewItems.Add(SetGetDefaultPhoneNumberItem());
                PhoneNumberCollectionViewHeight = PhoneNumberCollectionViewItems.Count * 50;

                EmailCollectionViewItems.Add(SetGetDefaultEmailItem());
                EmailCollectionViewHeight = EmailCollectionViewItems.Count * 50;
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Drops the page reference before base disposal so the view model no longer holds the
            // page.
            ViewManager = null;
            base.Dispose(disposing);
        }

        private void ItemsInitialization()
        {
            // Posted rather than run inline, so the view items stay null until this callback runs.
            // LoadPageAsync and the validation code read them without null checks and rely on it
            // having run first.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                FirstNameViewItem = new GenericEntryViewItem
                {
                    Title = AppRes.FirstName,
                    Placeholder = AppRes.FirstName,
                    ShowMessageError = false,
                    MessageError = AppRes.NameRequired,
                };

                LastNameViewItem = new GenericEntryViewItem
                {
                    Title = AppRes.LastName,
                    Placeholder = AppRes.LastName,
                    ShowMessageError = false,
                    MessageError = AppRes.NameRequired,
                };

                // Display names come from the enum descriptions. These same strings are compared
                // with Persona.Gender on load and saved back on save.
                genderList = new List<GenericCollectionViewItem>(3)
                {
                    new GenericCollectionViewItem { DisplayName = Genders.Female.GetEnumDescriptionString() },
                    new GenericCollectionViewItem { DisplayName = Genders.Male.GetEnumDescriptionString() },
                    new GenericCollectionViewItem { DisplayName = Genders.NonBinary.GetEnumDescriptionString() },
                };

                // The placeholder SelectGender text doubles as the "no choice" marker that
                // SaveTeam checks; tapping the picker opens the gender bottom sheet.
                GenderViewItem = new GenericPickerViewItem
                {
                    Value = AppRes.SelectGender,
                    RightImageSource = ImageSource.FromFile(ImageResourceManager.ChevronUpDown),
                    TapCommand = new RelayCommand(ShowGenderBottomSheet),
                    ShowMessageError = false,
                };

                DateOfBirthViewItem = new GenericDateTimeViewItem
                {
                    Title = AppRes.DateOfBirth,
                    ShowTime = false,
                };
            });
        }

        /// <summary>
        /// With no address, builds the empty add row: plus icon, not removable, empty text. With an
        /// address, builds a removable minus-icon row showing it. Taps on both kinds of row go to
        /// OnViewItemTapped.
        /// </summary>
        protected virtual AddRemoveEmailEntryViewItem SetGetDefaultEmailItem(EmailAddress emailAddress = null)
        {
            var isAddIcon = emailAddress == null;
            var value = emailAddress?.Address ?? string.Empty;
            var iconSource = isAddIcon ? ImageResourceManager.PlusGreenFill : ImageResourceManager.MinusRedFill;

            return new AddRemoveEmailEntryViewItem()
            {
                EmailAddress = emailAddress,
                IsRemovable = !isAddIcon,
                Value = value,
                Placeholder = AppRes.AddEmail,
                ShowMessageError = false,
                MessageError = AppRes.InvalidEmailAddress,
                KeyboardType = Keyboard.Email,
                AddDeleteIcon = iconSource,
                TapCommand = new AsyncRelayCommand<AddRemoveEntryViewItem>(OnViewItemTapped),

            };
        }

        protected virtual AddRemovePhoneNumberEntryViewItem SetGetDefaultPhoneNumberItem(PhoneNumber phoneNumber = null)
        {
            var isAddIcon = phoneNumber == null;
            // Saved numbers are shown formatted; ValidateAndAddPhoneNumberCell formats newly
            // entered numbers the same way.
            var value = phoneNumber?.Number?.FormatPhoneNumber() ?? string.Empty;
            var iconSource = isAddIcon ? ImageResourceManager.PlusGreenFill : ImageResourceManager.MinusRedFill;

            return new AddRemovePhoneNumberEntryViewItem()
            {
                PhoneNumber = phoneNumber,
                IsRemovable = !isAddIcon,
                Value = value,
                Placeholder = AppRes.PhoneNumber,
                ShowMessageError = false,
                MessageError = AppRes.InvalidPhoneNumber,
                KeyboardType = Keyboard.Telephone,
                AddDeleteIcon = iconSource,
                TapCommand = new AsyncRelayCommand<AddRemoveEntryViewItem>(OnViewItemTapped),
            };
        }

        /// <summary>
        /// IsRemovable decides the action: minus rows are deleted, and the plus row is checked and
        /// followed by a new empty row.
        /// </summary>
        private async Task OnViewItemTapped(AddRemoveEntryViewItem viewItem)
        {
            if (viewItem.IsRemovable)
            {
                await DeleteViewItemAsync(viewItem);
            }
            else
            {
                ValidateViewItemDataAndAddNewCell(viewItem);
            }
        }

        /// <summary>
        /// The tapped item's type only picks the list. The check always runs on that list's last
        /// row, not on the tapped item itself.
        /// </summary>
        protected virtual void ValidateViewItemDataAndAddNewCell(AddRemoveEntryViewItem viewItem)
        {
            if (viewItem is AddRemovePhoneNumberEntryViewItem)
            {
                ValidateAndAddPhoneNumberCell(true);
            }
            else if (viewItem is AddRemoveEmailEntryViewItem emailEntry)
            {
                ValidateAndAddEmailCell(true);
            } 
        }

        protected virtual async Task DeleteViewItemAsync(AddRemoveEntryViewItem viewItem)
        {
            // Rows whose Value is null are ignored with no prompt.
            if (viewItem is null || viewItem?.Value is null) return;

            var value = await ShowRemovingAlert(viewItem);
            if (value)
            {
                UpdateUiAfterRemovingViewItem(viewItem);
            }
        }

        /// <summary>
        /// Returns the user's confirmation. An item of neither row type gets an empty title and
        /// message.
        /// </summary>
        protected virtual async Task<bool> ShowRemovingAlert(AddRemoveEntryViewItem viewItem)
        {
            var alertTitle = string.Empty;
            var alertMessage = string.Empty;

            if (viewItem is AddRemovePhoneNumberEntryViewItem phoneNumberEntry)
            {
                alertTitle = AppRes.AreYourSureRemovePhoneNumber;
                alertMessage = string.Format(AppRes.RemovePhoneNumberMessage, phoneNumberEntry?.Value);
            }
            else if (viewItem is AddRemoveEmailEntryViewItem emailEntry)
            {
                alertTitle = AppRes.AreYourSureRemoveEmail;
                alertMessage = string.Format(AppRes.RemoveEmailMessage, emailEntry?.Value);
            }

            return await Alerts.DisplayActionAlertAsync(alertTitle, alertMessage);   
        }

        /// <summary>
        /// Removes the row by reference from its own list and recomputes that list's height from
        /// the new count.
        /// </summary>
        protected virtual void UpdateUiAfterRemovingViewItem(AddRemoveEntryViewItem viewItem)
        {
            if (viewItem is AddRemovePhoneNumberEntryViewItem phoneNumberEntry)
            {
                PhoneNumberCollectionViewItems.Remove(phoneNumberEntry);
                PhoneNumberCollectionViewHeight = PhoneNumberCollectionViewItems.Count * 50;
            }
            else if (viewItem is AddRemoveEmailEntryViewItem emailEntry)
            {
                EmailCollectionViewItems.Remove(emailEntry);
                EmailCollectionViewHeight = EmailCollectionViewItems.Count * 50;
            }
        }

        /// <summary>
        /// Checks the last phone row. Blank text returns with no change and no error shown. A valid
        /// number turns the row into a removable minus row holding a new PhoneNumber model and
        /// reformats its text. An invalid number only sets the error flag. AreAllRequiredItemsValid
        /// calls this with addNewEmptyCell false, so a valid last row is converted but no new empty
        /// row is added.
        /// </summary>
        protected virtual void ValidateAndAddPhoneNumberCell(bool addNewEmptyCell = false)
        {
            var selectedViewModel = PhoneNumberCollectionViewItems?.LastOrDefault();
            var phoneNumber = selectedViewModel?.Value;

            if (string.IsNullOrWhiteSpace(phoneNumber)) return;

            if (phoneNumber?.IsPhoneNumber() == true)
            {
                selectedViewModel.ShowMessageError = false;
                var newPhoneNumber = new PhoneNumber { Number = phoneNumber };

                // Replaces any model already on the row with a new one holding the raw typed text.
                PhoneNumberCollectionViewItems.LastOrDefault().PhoneNumber = newPhoneNumber;
                PhoneNumberCollectionViewItems.LastOrDefault().AddDeleteIcon = ImageResourceManager.MinusRedFill;
                PhoneNumberCollectionViewItems.LastOrDefault().IsRemovable = true;

                PhoneNumberCollectionViewItems.LastOrDefault().Value = phoneNumber.FormatPhoneNumber();

                if (addNewEmptyCell)
                {
                    PhoneNumberCollectionViewItems.Add(SetGetDefaultPhoneNumberItem());
                    PhoneNumberCollectionViewHeight = PhoneNumberCollectionViewItems.Count * 50;
                }
            }
            else
            {
                selectedViewModel.ShowMessageError = true;
            }
        }

        /// <summary>
        /// Same flow as the phone version, except that the row text is left as typed rather than
        /// reformatted.
        /// </summary>
        protected virtual void ValidateAndAddEmailCell(bool addNewEmptyCell = false)
        {
            var selectedViewModel = EmailCollectionViewItems?.LastOrDefault();
            var email = selectedViewModel?.Value;

            if (string.IsNullOrWhiteSpace(email)) return;

            if (email?.IsValidEmailAddress() == true)
            {
                selectedViewModel.ShowMessageError = false;
                var emailAddress = new EmailAddress { Address = email };

                EmailCollectionViewItems.LastOrDefault().EmailAddress = emailAddress;
                EmailCollectionViewItems.LastOrDefault().AddDeleteIcon = ImageResourceManager.MinusRedFill;
                EmailCollectionViewItems.LastOrDefault().IsRemovable = true;

                if (addNewEmptyCell)
                {
                    EmailCollectionViewItems.Add(SetGetDefaultEmailItem());
                    EmailCollectionViewHeight = EmailCollectionViewItems.Count * 50;
                }
            }
            else
            {
                selectedViewModel.ShowMessageError = true;
            }
        }

        protected virtual void ShowGenderBottomSheet()
        {
            // Wraps the shared genderList items, so selection flags set on them are the ones the
            // sheet shows.
            GenericCollectionViewItems = new ObservableCollection<GenericCollectionViewItem>(genderList);

            ViewManager?.ShowGenericBottomSheetView();
        }

        /// <summary>
        /// RelayCommand generates SaveTeamCommand. When validation fails nothing is saved, and the
        /// error flags set during validation stay visible.
        /// </summary>
        [RelayCommand]
        private async Task SaveTeam()
        {
            if (AreAllRequiredItemsValid())
            {
                await ExecuteTaskWithLoadingAsync(async () =>
                {
                    // Edits are written into the same Persona instance that was received, before
                    // the update request is sent.
                    Persona.FirstName = FirstNameViewItem?.Value;
                    Persona.LastName = LastNameViewItem?.Value;
                    UpdatePersonaPhoneNumbers();
                    UpdatePersonaEmails();

                    // Gender is written only when the picker no longer shows the SelectGender
                    // placeholder.
                    if (!(GenderViewItem?.Value).EqualsIgnoreCase(AppRes.SelectGender))
                    {
                        Persona.Gender = GenderViewItem?.Value;
                    }

                    // The date is written as yyyy-MM-dd, so 5 March 1990 becomes "1990-03-05". A
                    // picker still showing today is treated as unset, so today's date itself is
                    // never saved.
                    if (!DateOfBirthViewItem.DateTime.IsToday())
                    {
                        Persona.DateOfBirth = $"{DateOfBirthViewItem.DateTime:yyyy-MM-dd}";
                    }

                    // The returned persona gets User and PersonaListeners from the local copy
                    // before being broadcast as GuardedAccountUpdateItemMessage to any registered
                    // recipients.
                    var newPersona = await PersonaProvider.UpdateUserPersonaProfileByIdAsync(Persona?.Id.ToString(), Persona);

                    newPersona.User = Persona?.User;
                    newPersona.PersonaListeners = Persona?.PersonaListeners;

                    WeakReferenceMessenger.Default.Send(new GuardedAccountUpdateItemMessage(newPersona));
                });

                // Runs after the awaited save task returns.
                await Navigation.NavigateBackAsync();
            }
        }

        /// <summary>
        /// Besides returning the result, this sets the error flags the page shows and converts a
        /// valid last phone or email row into a removable row.
        /// </summary>
        protected bool AreAllRequiredItemsValid()
        {
            FirstNameViewItem.ShowMessageError = string.IsNullOrWhiteSpace(FirstNameViewItem.Value);
            LastNameViewItem.ShowMessageError = string.IsNullOrWhiteSpace(LastNameViewItem.Value);

            ValidateAndAddPhoneNumberCell();
            // we verify if any item contains invalid items
            var invalidPhoneNumberItems = PhoneNumberCollectionViewItems?.Where(x => !string.IsNullOrWhiteSpace(x?.Value))?.Where(x => x?.Value?.IsPhoneNumber() != true)?.ToList();
            // Blank rows are skipped, so the empty add row never fails the check. Any non-blank
            // row that fails IsPhoneNumber, for example one holding only "12", blocks the save and
            // shows its error.
            var hasInvalidPhoneNumberItems = invalidPhoneNumberItems?.Any() == true;
            if (hasInvalidPhoneNumberItems)
            {
                invalidPhoneNumberItems?.ForEach(x => x.ShowMessageError = true);
            }

            ValidateAndAddEmailCell();
            // we verify if any item contains invalid items
            var invalidEmailItems = EmailCollectionViewItems?.Where(x => !string.IsNullOrWhiteSpace(x?.Value))?.Where(x => x?.Value?.IsValidEmailAddress() != true)?.ToList();
            // The same rule applies to emails, using IsValidEmailAddress.
            var hasInvalidEmailItems = invalidEmailItems?.Any() == true;
            if (hasInvalidEmailItems)
            {
                invalidEmailItems?.ForEach(x => x.ShowMessageError = true);
            }

            // Both name fields are required; phone numbers and emails may be left empty.
            return !FirstNameViewItem.ShowMessageError && !LastNameViewItem.ShowMessageError && !hasInvalidPhoneNumberItems && !hasInvalidEmailItems;
        }

        /// <summary>
        /// First copies each non-blank row's displayed text into its model. It then keeps every
        /// model still backed by a row. Saved numbers no longer in the rows, compared by the
        /// model's equality through Except, are appended with Destroy = 1. The outgoing list
        /// therefore holds kept, new and removal-flagged entries together.
        /// </summary>
        protected virtual void UpdatePersonaPhoneNumbers()
        {
            PhoneNumberCollectionViewItems?.Where(x => !string.IsNullOrWhiteSpace(x?.Value))?.ToList()?.ForEach(x =>
            {
                x.PhoneNumber.Number = x?.Value;
            });
            
            // to remove phonenumbers
            var newPhoneList = PhoneNumberCollectionViewItems?.Where(x => (x?.PhoneNumber is not null))?.Select(x => x.PhoneNumber)?.ToList();
            Persona?.PhoneNumbers?.Except(newPhoneList)?.ToList()?.ForEach(x =>
            {
                x.Destroy = 1;
                newPhoneList.Add(x);
            });
            // Replaces the Persona's list, including the entries flagged for removal.
            Persona.PhoneNumbers = newPhoneList;
        }

        /// <summary>
        /// Same merge as UpdatePersonaPhoneNumbers, applied to the email rows and
        /// Persona.EmailAddresses.
        /// </summary>
        protected virtual void UpdatePersonaEmails()
        {
            EmailCollectionViewItems?.Where(x => !string.IsNullOrWhiteSpace(x?.Value))?.ToList()?.ForEach(x =>
            {
                (x.EmailAddress ?? new EmailAddress()).Address = x?.Value;
            });

            // to remove email address
            var newEmailList = EmailCollectionViewItems?.Where(x => (x?.EmailAddress is not null))?.Select(x => x.EmailAddress)?.ToList();
            // Saved emails that no longer have a row stay in the list but are flagged with Destroy
            // = 1.
            Persona?.EmailAddresses?.Except(newEmailList)?.ToList()?.ForEach(x =>
            {
                x.Destroy = 1;
                newEmailList.Add(x);
            });
            Persona.EmailAddresses = newEmailList;
        }

        /// <summary>
        /// RelayCommand generates the command for the sheet. The chosen name goes into the picker,
        /// the sheet closes, and only the chosen item ends up selected.
        /// </summary>
        [RelayCommand]
        protected virtual void BottomSheetItemSelected(GenericCollectionViewItem selectedViewItem)
        {
            GenderViewItem.Value = selectedViewItem.DisplayName;
            ViewManager?.DismissGenericBottomSheetView();

            foreach (var genderItem in genderList)
            {
                genderItem.IsSelected = false;
            }

            // Matches by reference, so the selected item must be one of the genderList instances,
            // as the sheet's items are.
            genderList.FirstOrDefault(x => x == selectedViewItem).IsSelected = true;
            // Clears any gender error once a choice is made.
            GenderViewItem.ShowMessageError = false;
        }
    }
}
