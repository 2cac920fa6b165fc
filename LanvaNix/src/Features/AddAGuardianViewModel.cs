/*
 * Lets the user add a guardian by email, either to household members or to a single roster member.
 * Navigation query parameters fill HouseHoldPersonas, AccountPersona and RosterPersona.
 * LoadPageAsync then builds one toggle row per household persona and seeds the selection with the
 * account's own persona. Toggles add personas to or remove them from that selection. SendInvites
 * validates the email and rejects one already held by a selected persona's listeners. It then
 * posts to the roster member when RosterPersona is set, otherwise once per selected persona, and
 * navigates back.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.Account.GuardedAccount;
using LanvaNix.Features.Roster;
using LanvaNix.Library.Exceptions;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
	/// <summary>
	/// View model for adding a guardian
	/// </summary>
	[QueryProperty(nameof(HouseHoldPersonas), "List")]
	[QueryProperty(nameof(AccountPersona), "Persona")]
	[QueryProperty(nameof(RosterPersona), nameof(RosterPersona))]
	public partial class AddAGuardianViewModel : BaseViewModel
	{
		/// <summary>
		/// Selected personas; stays null until LoadPageAsync seeds it, so toggles are ignored when
		/// there are no household members or no account persona.
		/// </summary>
		protected List<Persona>? addedGuardiansEmails;

		[ObservableProperty]
		ObservableCollection<AddGuardianViewItem> addGuardianItems;

		public GenericEntryViewItem EmailAddressViewItem { get; set; }

		public List<Persona>? HouseHoldPersonas { get; set; }

		public Persona? AccountPersona { get; set; }

		public RosterPersona? RosterPersona { get; set; }

		[ObservableProperty]
		bool hasHouseHoldMembers;

		Command? sendInviteCommand;
		/// <summary>
		/// Created on first access and reused afterwards.
		/// </summary>
		public ICommand SendInviteCommand => sendInviteCommand ??= new Command(SendInvites);

		protected SEUserPersonaRefitProviderService PersonaProvider { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="AddAGuardianViewModel"/> with a required
		/// <see cref="SEUserPersonaRefitProviderService"/>.
		/// </summary>
		/// <param name="personaProvider">The <see cref="SEUserPersonaRefitProviderService"/> service responsible for providing persona data.</param>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="personaProvider"/> is null.</exception>
		public AddAGuardianViewModel(SEUserPersonaRefitProviderService personaProvider)
		{
			PersonaProvider = personaProvider ?? throw new ArgumentNullException(nameof(personaProvider));
			ShowsProgressIndicator = false;
			// The error message is preset but hidden until SendInvites fails validation.
			EmailAddressViewItem = new GenericEntryViewItem
			{
				Title = AppRes.EmailEntryLabel,
				Placeholder = AppRes.EmailEntryLabel,
				ShowMessageError = false,
				MessageError = AppRes.InvalidEmailAddress,
				KeyboardType = Keyboard.Email
			};
		}

		protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				// A null list and an empty list both count as having no members.
				HasHouseHoldMembers = HouseHoldPersonas is { Count: > 0 };

				if (!HasHouseHoldMembers || AccountPersona == null)
				{
					return;
				}

				// Seeds the selection with the household persona whose id matches the account's,
				// compared as case-insensitive strings.
				addedGuardiansEmails = [HouseHoldPersonas.FirstOrDefault(x => x.Id.ToString().EqualsIgnoreCase(AccountPersona.Id .ToString()))];

				// In each row the account's own persona is shown active and cannot be toggled,
				// because CreateGuardian compares ids.
				var items = HouseHoldPersonas?.Select(CreateGuardian).ToList() ?? [];
				AddGuardianItems = new ObservableCollection<AddGuardianViewItem>(items);
			});

			return Task.CompletedTask;
		}

		/// <summary>
		/// Creates a view item for a guardian.
		/// </summary>
		protected virtual AddGuardianViewItem CreateGuardian(Persona persona) => new AddGuardianViewItem
		{
			Avatar = new Avatar
			{
				Size = 40,
				ImageUrl = persona.GetAvatarUrl(),
				PlaceholderLetters = persona.FirstLastName?.GetInitials()
			},
			ToggleItems = new GenericRadioButtonViewItem
			{
				ShowSeparator = false,
				Active = persona?.Id == AccountPersona?.Id,
				Title = persona.FirstLastName,
				Enable = persona?.Id != AccountPersona?.Id,
				ValueChangedAction = x => GuardianToggled(x, persona)
			}
		};

		/// <summary>
		/// Handles the toggling of guardian selection state.
		/// </summary>
		protected virtual void GuardianToggled(bool isAdded, Persona persona)
		{
			// Personas with no email addresses, and the account persona itself, never enter or
			// leave the selection.
			if (persona is not { EmailAddresses.Count: > 0 } || persona == AccountPersona)
			{
				return;
			}

			if (isAdded)
			{
				addedGuardiansEmails?.Add(persona);
			}
			else
			{
				addedGuardiansEmails?.Remove(persona);
			}
		}

		protected virtual void SendInvites()
		{
			ExecuteTaskWithLoading(async () =>
			{
				// A null or empty entry counts as invalid.
				if (!(EmailAddressViewItem?.Value?.IsValidEmailAddress() ?? false))
				{
					EmailAddressViewItem.MessageError = AppRes.InvalidEmailAddress;
					EmailAddressViewItem.ShowMessageError = true;
					return;
				}

				// Each listener contributes one source only, in priority order. For example, a
				// listener with no EmailAddress.Address but a ListeneeEmailAddress adds just that
				// value, and its User's addresses are skipped.
				var emailList = addedGuardiansEmails?
					.SelectMany(guardian => guardian.PersonaListeners ?? Enumerable.Empty<PersonaListener>())
					.SelectMany(listener =>
					{
						var emails = new List<string>();
						if (!string.IsNullOrEmpty(listener?.EmailAddress?.Address))
						{
							emails.Add(listener.EmailAddress.Address);
						}
						else if (!string.IsNullOrEmpty(listener?.ListeneeEmailAddress))
						{
							emails.Add(listener.ListeneeEmailAddress);
						}
						else if (listener?.User?.EmailAddresses != null)
						{
							emails.AddRange(listener.User.EmailAddresses.Select(address => address.Address));
						}

						return emails;
					})
					.ToList();

				// Uses default string equality, so a match differing only in letter case is not
				// treated as a duplicate.
				if (emailList?.Contains(EmailAddressViewItem?.Value) ?? false)
				{
					EmailAddressViewItem.MessageError = AppRes.EmailAddressAlreadyExist;
					EmailAddressViewItem.ShowMessageError = true;
					return;
				}

				EmailAddressViewItem.ShowMessageError = false;

				// Navigation back happens only if the chosen post completes without throwing.
				await (RosterPersona is not null ? PostGuardianToRosterMemberAsync() : PostGuardianToHouseholdMemberAsync());
				Navigation.NavigateBack();
			});
		}

		protected virtual async Task PostGuardianToHouseholdMemberAsync()
		{
			// Requests for all selected personas run concurrently. A null result (a failed
			// request) throws, and Task.WhenAll rethrows it after all finish. Listeners from
			// successful requests are still added.
			await Task.WhenAll(addedGuardiansEmails!.Select(async (addedGuardianPerson) =>
			{
				var result = await GetPersonaListeneesAsync(addedGuardianPerson);
				if (result is null)
				{
					throw new UserFriendlyException(AppRes.UnableToAddGuardian, AppRes.SomethingWentWrong);
				}

				AccountPersona?.PersonaListeners?.Add(result);
			}));

			// The message carries AccountPersona with its listeners updated.
			WeakReferenceMessenger.Default.Send(new GuardedAccountUpdateItemMessage(AccountPersona));
		}

		protected virtual async Task<PersonaListener?> GetPersonaListeneesAsync(Persona persona)
		{
			// Failures are reported and turned into null, so the caller decides how to surface
			// them.
			try
			{
				var request = new AddGuardianRequest
				{
					Email = EmailAddressViewItem?.Value,
					PersonaId = persona.Id.ToString()
				};
				var response = await PersonaProvider.PostPersonaListeneesAsync(request);
				return response;
			}
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
				return null;
			}
		}

		protected virtual async Task PostGuardianToRosterMemberAsync()
		{
			try
			{
				// Missing roster or team ids are sent as empty strings rather than null.
				var request = new AddGuardianToRosterMember
				{
					Email = EmailAddressViewItem?.Value,
					PersonaId = RosterPersona?.PersonaId.ToString(),
					RosterPersonaId = RosterPersona?.Id ?? string.Empty,
					TeamId = RosterPersona?.Team?.Id ?? string.Empty,
				};
				await PersonaProvider.PostPersonaListeneesAsync(request);
				WeakReferenceMessenger.Default.Send(new ForceUpdateRosterMemberDetailsItemMessage(true));
			}
			catch (Exception ex)
			{
				ex.ReportNonFatalException();
				// The original error is reported before being replaced by a message the user can
				// read.
				throw new UserFriendlyException(AppRes.UnableToAddGuardianToRoster, AppRes.SomethingWentWrong);
			}
		}
	}
}
