/*
 * Builds and maintains the detail page for one roster member. LoadPageAsync assembles a flat list
 * of view items (avatar header, pending-invite or contact sections, profile info, a staff
 * permissions view or team manager toggle, and stats) and publishes it to Items on the main
 * thread, while SetTabBar builds the action bar from the viewer's team permissions. The member
 * comes in through Shell query properties, and the rostering persona fetched during load is shared
 * state that the contact, guardian and tab bar helpers read, so those helpers depend on
 * LoadPageAsync having set it first. Commands edit the email, resend invites, toggle admin,
 * replace the avatar or remove the member, then broadcast messenger messages so roster and team
 * lists refresh. Incoming update messages replace persona data and reload the page, and Dispose
 * unregisters from the messenger.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Storage;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Roster;

[QueryProperty("RosterMemberPersona", "RosterPersona")]
[QueryProperty("Team", "TSTeam")]
[QueryProperty("RosterId", "RosterId")]
public partial class RosterMemberDetailsViewModel : BaseViewModel,
	IQueryAttributable,
	IRecipient<RosterMemberUpdateItemMessage>,
	IRecipient<ForceUpdateRosterMemberDetailsItemMessage>,
	IRecipient<TeamPermissionsUpdateMessage>
{
	/// <summary>
	/// Rebuilt as a whole on every load; the avatar and email edit paths later find single entries
	/// by type and replace them in place so bindings refresh.
	/// </summary>
	[ObservableProperty] ObservableCollection<ViewItem> items;
	/// <summary>
	/// Bound from the RosterPersona query key; every section and command reads it, and the message
	/// handlers replace or change it before reloading.
	/// </summary>
	[ObservableProperty] RosterPersona rosterMemberPersona;
	/// <summary>
	/// Replaced on each SetTabBar call, always assigned from the main thread.
	/// </summary>
	[ObservableProperty] TabBarActionModel tabBarItems;

	/// <summary>
	/// Detailed persona fetched by id during load; it stays null until then, and the owner,
	/// guardian and contact helpers treat null as having no data.
	/// </summary>
	protected RosteringPersona rosteringPersona;

	/// <summary>
	/// Built by GetAvatar and also handed to the edit route, so the edit page starts with the same
	/// image and initials.
	/// </summary>
	protected Avatar avatar;
	/// <summary>
	/// True when the fetched persona's id equals the signed-in user's persona id; forwarded to the
	/// permissions view and the edit route.
	/// </summary>
	bool IsSelfProfile;
	/// <summary>
	/// Stops RemoveMemberFAB from opening a second confirmation while one is showing; it is reset
	/// only on cancel, because a confirmed removal navigates away.
	/// </summary>
	bool IsRemovingPopupVisible;

	/// <summary>
	/// Raw Shell query dictionary stored by ApplyQueryAttributes and cleared at the end of each
	/// load.
	/// </summary>
	protected Dictionary<string, object> queryProperties { get; set; }

	public TSTeam Team { get; set; }

	public string RosterId { get; set; }

	/// <summary>
	/// Set from the member's policy check in GetTeamStaffPermissionsView when that check returns
	/// actions, and passed on to the edit route; otherwise it keeps its previous value.
	/// </summary>
	protected bool IsUserOrgAdmin { get; set; }

	/// <summary>
	/// Cached team info that is kept across reloads; whether it is present decides if the stats
	/// section is built.
	/// </summary>
	protected TeamInfo teamInfo { get; set; }

	protected RosterService RosterService { get; }

	protected TeamService TeamService { get; }

	protected Services.Authentication.AuthenticationService AuthenticationService { get; }

	protected SEUserPersonaRefitProviderService PersonaProvider { get; }

	/// <summary>
	/// The viewer counts as admin when the team reports org admin or full access; a null team or
	/// null permissions give false.
	/// </summary>
	protected bool AmIAdmin => Team?.IsOrgAdmin == true || Team?.TeamPermissions?.HasFullAccess == true;

	/// <summary>
	/// Only an invitation status of accepted, compared case-insensitively, counts as active; a
	/// missing invitation makes the member pending.
	/// </summary>
	protected bool IsActiveRosterMember => RosterMemberPersona?.Invitation?.Status.EqualsIgnoreCase("accepted") == true;

	/// <summary>
	/// Case-insensitive role check; a null persona or role gives false.
	/// </summary>
	protected bool IsStaffMember => RosterMemberPersona?.RosterRole.EqualsIgnoreCase("staff") == true;

	private bool IsOwnerAccount => rosteringPersona?.OwnerPersonaId == RosterMemberPersona?.PersonaId;

	/// <summary>
	/// Gates the resend action on pending guardians and whether pending guardians are listed at
	/// all.
	/// </summary>
	private bool IsAccountOwnerOrAdmin => AmIAdmin || IsOwnerAccount;

	/// <summary>
	/// Each dependency is required, and a null one throws. The instance registers for three message
	/// types with the weak-reference messenger, which holds it only weakly, and Dispose removes
	/// those registrations.
	/// </summary>
	public RosterMemberDetailsViewModel(
		RosterService rosterService,
		TeamService teamService,
		SEUserPersonaRefitProviderService personaProvider,
		Services.Authentication.AuthenticationService authenticationService)
	{
		RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
		TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));

		AuthenticationService =
			authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));

		PersonaProvider = personaProvider ?? throw new ArgumentNullException(nameof(personaProvider));

		WeakReferenceMessenger.Default.Register<RosterMemberUpdateItemMessage>(this);
		WeakReferenceMessenger.Default.Register<ForceUpdateRosterMemberDetailsItemMessage>(this);
		WeakReferenceMessenger.Default.Register<TeamPermissionsUpdateMessage>(this);
	}

	protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
	{
		// Team info is fetched only once for Ralradex teams. Without it the stats section is skipped
		// further down.
		if (Team.IsRalradexTeam() && teamInfo is null)
			teamInfo = await TeamService
				.TeamInfoAsync(Team.TeamId())
				.ConfigureAwait(false);

		// The avatar header is always the first item, even when no rostering persona is found.
		var viewItems = new List<ViewItem>();
		var avatarHeader = GetAvatar();
		viewItems.Add(avatarHeader);

		// A missing persona id becomes an empty string, and the load arguments' force flag is
		// passed on to the service call.
		var personaId = RosterMemberPersona?.PersonaId.ToString() ?? string.Empty;
		rosteringPersona = await RosterService?.RosteringPersonasByIdAsync(personaId, loadArgs.ForceDataLoad);

		// Without a rostering persona, every section except the avatar header and stats is
		// skipped, and the tab bar is not rebuilt.
		if (rosteringPersona is not null)
		{
			var personaInfo = await AuthenticationService.GetUserSelfPersonaAsync();
			IsSelfProfile = rosteringPersona.Id == personaInfo.Id;

			// SetTabBar must run after rosteringPersona is set, because it reads the persona's
			// owner id when deciding on the guardian action.
			SetTabBar();

			// Both branches test the same property, so exactly one of the pending-invite or
			// contact sections is added.
			if (!IsActiveRosterMember)
			{
				var pendingMemberViewItems = GetPendingMemberViewItem(RosterMemberPersona) ?? [];
				ValidateAndAddViewItems(viewItems, pendingMemberViewItems);
			}

			if (IsActiveRosterMember)
			{
				var activeMemberContacts = GetActiveMemberContacts() ?? [];
				ValidateAndAddViewItems(viewItems, activeMemberContacts);
			}

			var profileInfo = AddProfileInfoCells() ?? [];
			ValidateAndAddViewItems(viewItems, profileInfo);

			// Staff members get either the granular permissions view, when the viewer can grant
			// permissions, or the single team manager toggle, when granular permissions are off
			// and the viewer has full access; any other mix shows neither. Players never get
			// either section.
			if (Team?.TeamPermissions is { IsGranularPermissionsEnabled: true, CanGrantPermissions: true } &&
			    IsStaffMember)
			{
				var staffPermissions =
					await GetTeamStaffPermissionsView() ?? [];
				ValidateAndAddViewItems(viewItems, staffPermissions);
			}
			else if (Team?.TeamPermissions is { IsGranularPermissionsEnabled: false, HasFullAccess: true } &&
			         IsStaffMember)
			{
				var teamManagerToggle =
					GetTeamManagerToggle() ?? [];
				ValidateAndAddViewItems(viewItems, teamManagerToggle);
			}
		}

		// Stats do not depend on the rostering persona and are added whenever team info was
		// fetched.
		if (teamInfo is not null)
		{
			var playerStats = await SetStatsAsync() ?? [];
			ValidateAndAddViewItems(viewItems, playerStats);
		}

		// The load may continue off the UI thread, so the finished list is swapped in as a new
		// collection on the main thread, and bindings see a single change.
		MainThread.BeginInvokeOnMainThread(() => { Items = new ObservableCollection<ViewItem>(viewItems); });

		// The stored query values are dropped after each load.
		if (queryProperties is not null)
			queryProperties.Clear();
	}

	/// <summary>
	/// A null or empty addition leaves the list unchanged; the same list instance is returned
	/// either way.
	/// </summary>
	protected virtual List<ViewItem> ValidateAndAddViewItems(List<ViewItem> viewItems, List<ViewItem> viewItemsAdding)
	{
		if (viewItemsAdding is null || !viewItemsAdding.Any())
			return viewItems;

		viewItems.AddRange(viewItemsAdding);
		return viewItems;
	}

	/// <summary>
	/// Header first, then one owner contact cell or a private placeholder, then guardian cells.
	/// </summary>
	protected virtual List<ViewItem> GetActiveMemberContacts()
	{
		var viewItems = new List<ViewItem>();

		var headerCell = GetHeaderCell(AppRes.ContactInformation) ?? new();
		viewItems.Add(headerCell);

		var ownerContactCell = GetOwnerContactCells() ?? new();
		viewItems.Add(ownerContactCell);

		var guardianCells = GetGuardiansCells() ?? [];
		viewItems.AddRange(guardianCells);

		return viewItems;
	}

	protected virtual async Task<List<ViewItem>> SetStatsAsync()
	{
		var viewItems = new List<ViewItem>();

		if (teamInfo?.Seasons is null)
			return viewItems;

		// Picks the current season and its current subseason. If either is missing the id becomes
		// 0, which is still passed on to the stats call.
		var currentSeason = teamInfo?.Seasons?.FirstOrDefault(x => x.Current);
		var subseasonId = currentSeason?.Subseasons?.FirstOrDefault(x => x.Current)?.Id ?? 0;
		int seasonTeamId = currentSeason?.SeasonTeamId ?? 0;
		// The stat module lookup needs a sport id; without one, the section is empty.
		if (teamInfo?.SportId is null)
			return viewItems;
		var statModules = await TeamService.GetStatModulesAsync(teamInfo?.SportId ?? 0);
		var stats = await TeamService.GetRalradexPlayerStatsAsync(statModules, Team?.TeamId() ?? string.Empty, seasonTeamId, subseasonId);
		// Stats for the whole team are narrowed to this member by comparing the player id's text
		// with the persona's originator id, case-insensitively.
		var playerStats = stats?.Where(x => x.PlayerId.ToString().EqualsIgnoreCase(RosterMemberPersona?.OriginatorId)).ToList();

		var playerGameStats = await TeamService.GetPlayerGameStatsAsync(statModules, RosterMemberPersona?.OriginatorId);

		// An empty totals list or an empty game list drops the whole section. A null list gets
		// past this check but matches no module below.
		if (playerStats?.Count == 0 || playerGameStats?.Count == 0)
			return [];

		// Adds one stats cell for each module that has both totals and per-game results for this
		// player; modules missing either are skipped.
		foreach (var statModule in statModules)
		{
			var statModTotalStats = playerStats?.FirstOrDefault(x => x.StatModuleId.EqualsIgnoreCase(statModule.Id));
			var statModGameStats = playerGameStats?.FirstOrDefault(x => x.StatModuleId.EqualsIgnoreCase(statModule.Id));
			if (statModTotalStats is not null && statModGameStats is not null)
			{
				// Games are sorted by event start time so that the title column and every value
				// column list games in the same order.
				var orderedGames = statModGameStats.Results.OrderBy(x => x.Event?.StartDateTime).ToList();
				var playerStatsItems = GetPlayerStatsItems(statModule, statModTotalStats, orderedGames);
				var statTitleItems = GetStatTitleItems(subseasonId, orderedGames);
				// Height comes only from the title column, which has one row per header or label.
				var height = CalculateHeight(statTitleItems);
				var statsView = new PlayerStatsModuleCellModel()
				{
					StatModuleTitle = $"{statModule.ShortName} Stats",
					HeightRequest = height,
					PlayersNamesItems = new(statTitleItems),
					PlayersStatsItems = new(playerStatsItems),
				};

				viewItems.Add(statsView);
			}
		}

		return viewItems;
	}

	/// <summary>
	/// Builds one column for each total stat value: a header, the season total, a second header,
	/// then one value per ordered game. Each game's value is picked by the same position index as
	/// the total, so per-game values are read in the order of the totals.
	/// </summary>
	protected virtual List<PlayerStatsListModel> GetPlayerStatsItems(StatModules statModule, Stat statModTotalStats, List<Result> orderedGames)
	{
		return statModTotalStats.Values.Select((value, index) =>
		{
			// The stat type is matched by key; a key the module does not list yields an empty
			// column model, so the list keeps one entry per total value.
			var statModTypeTitle = statModule?.StatTypes?.FirstOrDefault(x => x.Key.EqualsIgnoreCase(value.Key));
			if (statModTypeTitle is not null)
			{
				// The layout (header, season row, header, game rows) mirrors GetStatTitleItems so
				// that rows line up across columns.
				var statListModel = new List<PlayerStatsHeaderModel>()
				{
					new PlayerStatsHeaderModel()
					{
						HeaderTitle = statModTypeTitle.ShortName
					},
					new PlayerStatModel()
					{
						PlayerStat = value.Value.ToString()
					},
					new PlayerStatsHeaderModel()
					{
						HeaderTitle = statModTypeTitle.ShortName
					},
				};

				statListModel.AddRange(orderedGames.Select(game =>
					new PlayerStatModel
					{
						PlayerStat = game?.Values?.ElementAtOrDefault(index).Value.ToString()
					})
				);

				return new PlayerStatsListModel()
				{
					StatsList = new ObservableCollection<PlayerStatsHeaderModel>(statListModel)
				};
			}

			return new PlayerStatsListModel();
		})
		.Where(item => item is not null)
		.ToList();
	}

	/// <summary>
	/// Title column: season header, a "season - subseason" label for each subseason whose id
	/// matches, a game-stats header, then one label per game in "M/d vs abbrev" form, where month
	/// and day have no leading zeros.
	/// </summary>
	protected virtual List<PlayerStatsHeaderModel> GetStatTitleItems(int subseasonId, List<Result> orderedGames)
	{
		var orderedGamesTitles = new List<PlayerStatsHeaderModel>()
		{
			new PlayerStatsHeaderModel()
			{
				HeaderTitle = AppRes.SeasonStats
			}
		};

		orderedGamesTitles.AddRange((teamInfo?.Seasons ?? Enumerable.Empty<Season>())
			.SelectMany(season => season?.Subseasons ?? Enumerable.Empty<Subseason>())
			.Where(sub => sub.Id == subseasonId)
			.Select(sub => new PlayerNameModel()
			{
				PlayersFirstName = $"{teamInfo?.Seasons?.FirstOrDefault(x => x.Current)?.Name} - {sub?.Name}"
			})
		);

		orderedGamesTitles.Add(new PlayerStatsHeaderModel()
		{
			HeaderTitle = AppRes.GameStats
		});

		orderedGamesTitles.AddRange(orderedGames?.Select(game =>
			new PlayerNameModel()
			{
				PlayersFirstName = $"{game?.Event?.StartDateTime.ToString("M/d")} vs {game?.OpponentTeam?.Abbrev}",
			}) ?? Enumerable.Empty<PlayerNameModel>()
		);

		return orderedGamesTitles;
	}

	/// <summary>
	/// Starts at 28 and adds 51 per label row and 30 per header. For example, two headers, one
	/// season label and three games give 28 + 2×30 + 4×51 = 292.
	/// </summary>
	protected virtual int CalculateHeight(List<PlayerStatsHeaderModel> statTitleItems)
	{
		int height = 28;
		foreach (var item in statTitleItems)
		{
			height += item is PlayerNameModel ? 51 : 30;
		}

		return height;
	}

	/// <summary>
	/// Viewers with roster rights get working Remove and Edit actions with a spacer between them.
	/// Viewers who are staff under granular permissions see the same layout, but every action only
	/// shows a limited-access toast. Everyone else gets an empty bar.
	/// </summary>
	protected virtual void SetTabBar()
	{
		var tabBarItems = new ObservableCollection<TabBarActionItem>();
		if (Team?.TeamPermissions?.CanRoster is true)
		{
			tabBarItems.Add(new TabBarActionItem(false)
			{
				ActionItemBorderColor = Colors.Red,
				ActionItemTitleColor = Colors.Red,
				ActionItemTitle = AppRes.Remove,
				ActionItemImage = Services.ImageResourceManager.Instance.RemovePerson,
				TapCommand = RemoveMemberFABCommand
			});

			tabBarItems.Add(new TabBarActionItem(false)
			{
				IsEmptySpace = true
			});

			tabBarItems.Add(new TabBarActionItem(false)
			{
				ActionItemTitle = AppRes.Edit,
				ActionItemImage = Services.ImageResourceManager.Instance.EditPencilBlue,
				TapCommand = new Command(EditMemberProfileFAB)
			});

			// The Guardian action is added only for accepted, non-staff members whose fetched
			// persona is not its own owner. Inserting at index 2 turns Remove, spacer, Edit into
			// Remove, spacer, Guardian, Edit.
			var isOwnerAccount = rosteringPersona?.Id == rosteringPersona?.OwnerPersonaId;

			if (IsActiveRosterMember && !IsStaffMember && !isOwnerAccount)
			{
				var tabBarItem = new TabBarActionItem(false)
				{
					ActionItemTitle = AppRes.Guardian,
					ActionItemImage = Services.ImageResourceManager.Instance.Guardian,
					TapCommand = new Command(AddGuardianFAB)
				};

				tabBarItems.Insert(2, tabBarItem);
			}
		}
		else if (Team?.TeamPermissions is { IsGranularPermissionsEnabled: true, IsStaffMember: true })
		{
			tabBarItems.Add(new TabBarActionItem(true)
			{
				ActionItemTitle = AppRes.Remove,
				ActionItemImage = Services.ImageResourceManager.Instance.RemovePerson,
				TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
			});

			tabBarItems.Add(new TabBarActionItem(false)
			{
				IsEmptySpace = true
			});

			tabBarItems.Add(new TabBarActionItem(true)
			{
				ActionItemTitle = AppRes.Edit,
				ActionItemImage = Services.ImageResourceManager.Instance.EditPencilBlue,
				TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
			});

			var isOwnerAccount = rosteringPersona?.Id == rosteringPersona?.OwnerPersonaId;

			if (IsActiveRosterMember && !IsStaffMember && !isOwnerAccount)
			{
				var tabBarItem = new TabBarActionItem(true)
				{
					ActionItemTitle = AppRes.Guardian,
					ActionItemImage = Services.ImageResourceManager.Instance.Guardian,
					TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
				};

				tabBarItems.Insert(2, tabBarItem);
			}
		}

		// The assignment is queued to the main thread without awaiting it, so it may land after
		// this method has returned.
		MainThread.InvokeOnMainThreadAsync(() =>
		{
			TabBarItems = new(tabBarItems);
		});
	}

	/// <summary>
	/// Shown in place of actions that the viewer's permissions do not allow.
	/// </summary>
	protected virtual async Task ShowLimitedAccessToastAsync()
	{
		await Toast.Make(AppRes.LimitedAccessContactAdmin, ToastDuration.Long, 14).Show();
	}

	/// <summary>
	/// Returns a header plus one pending-member cell. Resend is wired only when the invitation has
	/// a non-blank email, while edit email is always available and receives the persona so the
	/// prompt can show the first name.
	/// </summary>
	protected virtual List<ViewItem> GetPendingMemberViewItem(RosterPersona persona)
	{
		var viewItems = new List<ViewItem>();

		var pendingMemberHeaderCell = GetHeaderCell(AppRes.PendingMember);

		viewItems.Add(pendingMemberHeaderCell);

		string imageUrl = persona?.Headshot?.ImageUrls?.Large ?? string.Empty;
		string placeholderLetter = persona?.Name?.GetInitials() ?? string.Empty;

		var avatar = new Avatar
		{
			ImageUrl = imageUrl,
			PlaceholderLetters = placeholderLetter,
		};

		string personaId = persona?.Id ?? string.Empty;
		string name = persona?.Name ?? string.Empty;
		string email = persona?.Invitation?.EmailAddress ?? string.Empty;

		// Stays null when there is no email, so the cell gets no resend command.
		var OnResendInviteClickCommand = default(Command);
		if (!string.IsNullOrWhiteSpace(email))
		{
			OnResendInviteClickCommand = new Command(() => { ResendPendingMemberInvite(personaId); });
		}

		var OnEditEmailClickCommand = new Command(() => { EditEmail(persona); });

		var args = new RosterPendingMemberItem
		{
			Avatar = avatar,
			PersonaId = personaId,
			PrimaryText = name,
			EmailAddress = email,
			IsActionIconVisible = false,
			OnResendInviteClickCommand = OnResendInviteClickCommand,
			OnEditEmailClickCommand = OnEditEmailClickCommand,
		};

		viewItems.Add(args);

		return viewItems;
	}

	/// <summary>
	/// Helper method to get and set the Profile Avatar
	/// </summary>
	protected virtual ViewItem GetAvatar()
	{
		// Also stored in the avatar field for the edit route. The camera badge and its tap command
		// are set only for admins.
		avatar = new Avatar
		{
			ImageUrl = RosterMemberPersona?.Headshot?.ImageUrls?.Large,
			Size = 145,
			PlaceholderLetters = RosterMemberPersona?.Name?.GetInitials(),
			ShowBottomBadge = AmIAdmin,
			BottomBadgeImageSource = Services.ImageResourceManager.Instance.Camera,
		};

		if (AmIAdmin)
		{
			avatar.BottomBadgeCommand = new RelayCommand(async () =>
			{
				await UpdateRosterMemberAvatarAsync();
			});
		}

		return new AvatarNavigationModel()
		{
			Avatar = avatar,
			SubLabel = RosterMemberPersona?.Name,
			NavigateToBackCommand = new Command(() => Navigation.NavigateBack()),
		} ?? new();
	}

	/// <summary>
	/// Applies the new image locally first. The headshot URL becomes the picked file's local path,
	/// the header cell is reassigned so its binding refreshes, and list pages are notified; only
	/// then does the upload run. An upload failure goes to HandleError, and the local change stays
	/// in place.
	/// </summary>
	protected virtual async Task UpdateRosterMemberAvatarAsync()
	{
		var fileResult = await MediaSelectionUtil.GetSelectedMediaFileResultAsync();

		// Returns when no file was picked.
		if (fileResult is null && string.IsNullOrWhiteSpace(fileResult?.FullPath))
			return;

		string filePath = fileResult?.FullPath;

		// Creates missing headshot and image URL objects so the path has somewhere to go.
		var personaImage = RosterMemberPersona.Headshot ?? new();
		(personaImage.ImageUrls ??= new()).Large = filePath;

		RosterMemberPersona.Headshot = personaImage;

		var avatarHeader = Items?.OfType<AvatarNavigationModel>().FirstOrDefault();

		if (avatarHeader is not null)
		{
			avatarHeader.Avatar = avatarHeader?.Avatar ?? new();
			avatarHeader.Avatar.ImageUrl = RosterMemberPersona?.Headshot?.ImageUrls?.Large;

			int pos = Items?.IndexOf(avatarHeader) ?? 0;

			if (pos >= 0 && pos <= Items?.Count)
			{
				MainThread.BeginInvokeOnMainThread(() => Items[pos] = avatarHeader);
			}
		}

		// Roster list pages get the persona with its local image path before the upload has
		// finished.
		WeakReferenceMessenger.Default.Send(new TeamRosterUpdateItemMessage(RosterMemberPersona));

		try
		{
			await MediaSelectionUtil.UpdateRosterPersonaAvatarAsync(RosterMemberPersona?.Id, fileResult);
		}
		catch (Exception ex)
		{
			HandleError(ex);
		}
	}

	protected virtual ViewItem GetOwnerContactCells()
	{
		// The owner's contact details show for admins or when the persona allows its contact
		// information to be shown; otherwise a private placeholder appears.
		bool showCommonInformation = rosteringPersona?.ShowContactInformation == true;
		if (AmIAdmin || showCommonInformation)
		{
			var contactCellRecord = GetRosteringPersonaContactCellRecord();
			return GetUserContactCell(contactCellRecord);
		}

		return new RosterContactInfoSetToPrivateViewItem();
	}

	/// <summary>
	/// Uses the first phone number and the first profile image. Initials are produced only when a
	/// full name exists.
	/// </summary>
	protected virtual ContactCellRecord GetRosteringPersonaContactCellRecord()
	{
		var ownerFullName = rosteringPersona?.OwnerFullName;
		var email = rosteringPersona?.OwnerPrimaryEmail;
		var phoneNumber = rosteringPersona?.OwnerPhoneNumbers?.FirstOrDefault()?.FormattedPhoneNumber();
		var avatar = new Avatar
		{
			PlaceholderLetters = ownerFullName is not null ? ownerFullName.GetInitials() : null,
			ImageUrl = rosteringPersona?.OwnerProfileImages?.FirstOrDefault()?.Url
		};

		return new ContactCellRecord(avatar, ownerFullName, phoneNumber, email);
	}

	/// <summary>
	/// Same shape as the owner record, built from one guardian's first phone number and first
	/// profile image.
	/// </summary>
	protected virtual ContactCellRecord GetGuardianContactCellRecord(Guardian guardian)
	{
		var guardianFullName = guardian?.FullName;
		var email = guardian?.PrimaryEmail;
		var phoneNumber = guardian?.PhoneNumbers?.FirstOrDefault()?.FormattedPhoneNumber();
		var avatar = new Avatar
		{
			PlaceholderLetters = guardianFullName is not null ? guardianFullName.GetInitials() : null,
			ImageUrl = guardian.ProfileImages?.FirstOrDefault()?.Url
		};

		return new ContactCellRecord(avatar, guardianFullName, phoneNumber, email);
	}

	/// <summary>
	/// A missing name or phone falls back to the blank filler text, and a missing email stays null.
	/// </summary>
	protected virtual ViewItem GetUserContactCell(ContactCellRecord contactCellRecord)
	{
		return new UserContactInfoModel
		{
			Avatar = contactCellRecord?.Avatar ?? new(),
			UserName = contactCellRecord?.UserName ?? AppRes.BlankDataFiller,
			PhoneNumber = contactCellRecord?.PhoneNumber ?? AppRes.BlankDataFiller,
			EmailAddress = contactCellRecord?.EmailAddress,
		};
	}

	/// <summary>
	/// The email stands in for the name, and the initials come from it. Resend goes through the
	/// persona listener id and is shown only to the owner account or an admin.
	/// </summary>
	protected virtual ViewItem GetPendingGuardianViewItem(PendingGuardian pendingGuardian)
	{
		var emailAddress = pendingGuardian?.PrimaryEmail ?? AppRes.BlankDataFiller;
		var avatar = new Avatar { PlaceholderLetters = pendingGuardian?.PrimaryEmail?.GetInitials() };
		var _ResendInviteCommand = new Command(() => { ResendGuardianInvite(pendingGuardian?.PersonaListenerId.ToString()); });
		return new UserInvitationPendingModel()
		{
			Avatar = avatar,
			EmailAddress = emailAddress,
			ShowResendAction = IsAccountOwnerOrAdmin,
			IsActionIconVisible = false,
			ResendInviteCommand = _ResendInviteCommand
		};
	}

	/// <summary>
	/// A private guardian shows only the name, placed in the email field, with a private-contact
	/// note and no resend action.
	/// </summary>
	protected virtual ViewItem GetGuardianContactSetToPrivateViewItem(Guardian guardian)
	{
		if(guardian is null)
			return new();

		var guardianFullName = guardian?.FullName ?? string.Empty;
		var placeHolderText = guardianFullName?.GetInitials() ?? string.Empty;
		var avatar = new Avatar { PlaceholderLetters = placeHolderText };
		return new UserInvitationPendingModel()
		{
			Avatar = avatar,
			EmailAddress = guardianFullName,
			SubText = AppRes.ContactInfoSetToPrivate,
			ShowResendAction = false
		};
	}

	/// <summary>
	/// Active guardians are always listed; pending invites are listed only for the owner account or
	/// an admin.
	/// </summary>
	protected virtual List<ViewItem> GetGuardiansCells()
	{
		var viewItems = new List<ViewItem>();

		var activeGuardians = GetActiveGuardians() ?? [];
		viewItems.AddRange(activeGuardians);

		if (IsAccountOwnerOrAdmin)
		{
			var pendingGuardians = GetPendingGuardians();
			viewItems.AddRange(pendingGuardians);
		}

		return viewItems;
	}

	/// <summary>
	/// Guardians with visible contact information come first, followed by those whose contact flag
	/// is false.
	/// </summary>
	protected virtual List<ViewItem> GetActiveGuardians()
	{
		var viewItems = new List<ViewItem>();

		var guardians = rosteringPersona?.Guardians;
		if (guardians is null || guardians.Count == 0)
			return [];

		var publicGuardians = GetPublicGuardians(guardians) ?? [];
		var privateGuardians = GetPrivateGuardians(guardians) ?? [];

		viewItems.AddRange(publicGuardians);
		viewItems.AddRange(privateGuardians);

		return viewItems;
	}

	protected virtual List<ViewItem> GetPublicGuardians(IList<Guardian> guardians)
	{
		var filterPublicGuardians = guardians?.Where(x => x.ShowContactInformation == true).ToList();
		if (filterPublicGuardians is null && filterPublicGuardians?.Count == 0)
			return [];

		var viewItems = filterPublicGuardians
			?.Select(GetGuardianContactCellRecord)
			.Select(GetUserContactCell)
			.ToList();

		return viewItems ?? [];
	}

	protected virtual List<ViewItem> GetPrivateGuardians(IList<Guardian> guardians)
	{
		var privateGuardians = guardians?
			.Where(x => x.ShowContactInformation == false)
			.Select(GetGuardianContactSetToPrivateViewItem)
			.ToList();

		if (privateGuardians is null && privateGuardians?.Count == 0)
			return [];

		return privateGuardians ?? [];
	}

	protected virtual List<ViewItem> GetPendingGuardians()
	{
		var pendingGuardians = rosteringPersona?.PendingGuardians;

		if (pendingGuardians is null && pendingGuardians is { Count: 0 })
			return [];

		var viewItems = pendingGuardians
			?.Select(GetPendingGuardianViewItem)
			.ToList();

		return viewItems ?? [];
	}

	/// <summary>
	/// Runs inside the shared loading wrapper and reports success or a generic error in an alert.
	/// </summary>
	protected virtual void ResendGuardianInvite(string memberId)
	{
		ExecuteTaskWithLoading(async () =>
		{
			bool success = await PersonaProvider.PersonaListeneeInviteResendInviteByIdAsync(memberId);
			string message = success ? AppRes.InviteSentSuccesfully : AppRes.SomethingWentWrong;
			Alerts.DisplayAlert(message);
		});
	}

	/// <summary>
	/// The header is added only when there are profile rows. Staff rows come from extended
	/// attributes, and player rows from jersey and positions.
	/// </summary>
	protected virtual List<ViewItem> AddProfileInfoCells()
	{
		var profileCells = IsStaffMember ? GetStaffProfileInfo() : GetPlayerProfileInfo();

		if (profileCells.Count > 0)
		{
			var profileInfoHeader = GetHeaderCell(AppRes.ProfileInformation) ?? new();
			profileCells.Insert(0, profileInfoHeader);
		}

		return profileCells ?? [];
	}

	/// <summary>
	/// A blank jersey or no positions shows the filler text; positions are joined with
	/// SequentialCommas.
	/// </summary>
	protected virtual List<ViewItem> GetPlayerProfileInfo()
	{
		var viewItems = new List<ViewItem>();

		var jerseyNumber = RosterMemberPersona?.JerseyNumber;
		var jerseyNumberString = !string.IsNullOrWhiteSpace(jerseyNumber) ? jerseyNumber : AppRes.BlankDataFiller;
		viewItems.Add(GetInfoCell(AppRes.JerseyNumber, jerseyNumberString));

		var positions = RosterMemberPersona?.Positions?.ToList();
		var positionsString = positions?.Count == 0 || positions == null
				? AppRes.BlankDataFiller
				: positions.SequentialCommas();

		viewItems.Add(GetInfoCell(AppRes.Position, positionsString));

		return viewItems;
	}

	/// <summary>
	/// Staff with no extended attributes get no profile section. Jersey and position rows are
	/// skipped when blank, but the role row always appears, using the filler text when there is no
	/// title attribute.
	/// </summary>
	protected virtual List<ViewItem> GetStaffProfileInfo()
	{
		var extendedAttributes = RosterMemberPersona?.ExtendedAttributes;

		if (extendedAttributes is null || extendedAttributes.Count == 0)
			return [];

		var profileItems = new List<ViewItem>();

		void AddProfileItem(string key, string? value)
		{
			if (!string.IsNullOrWhiteSpace(value))
			{
				profileItems.Add(GetInfoCell(key, value));
			}
		}

		// A null jersey becomes the filler text and is shown; an empty or whitespace one is
		// skipped.
		var jerseyNumber = RosterMemberPersona?.JerseyNumber ?? AppRes.BlankDataFiller;
		AddProfileItem(AppRes.JerseyNumber, jerseyNumber);

		// Attribute keys match case-insensitively, and the first match wins.
		var positions = extendedAttributes.FirstOrDefault(x => x?.Key.EqualsIgnoreCase("positions") == true)?.Value;

		AddProfileItem(AppRes.Position, positions);

		var title = extendedAttributes.FirstOrDefault(x => x?.Key.EqualsIgnoreCase("title") == true)?.Value;
		var titleStr = !string.IsNullOrWhiteSpace(title) ? title : AppRes.BlankDataFiller;

		profileItems.Add(GetInfoCell(AppRes.StaffRole, titleStr));

		return profileItems;
	}

	protected virtual ViewItem GetInfoCell(string title, string info)
	{
		return new InformationCellModel()
		{
			Title = title,
			Information = info
		};
	}

	/// <summary>
	/// An untitled header, then a toggle that starts on when the member's permission is "admin"
	/// (case-insensitive); changes go to TeamMangerToggled.
	/// </summary>
	protected virtual List<ViewItem> GetTeamManagerToggle()
	{
		var viewItems = new List<ViewItem>();

		var header = GetHeaderCell() ?? new();
		viewItems.Add(header);

		var isAdmin = RosterMemberPersona?.TeamPermission.EqualsIgnoreCase("admin");
		var teamManagerToggle = new TeamManagerToggleViewItem()
		{
			Title = AppRes.TeamManager,
			Active = isAdmin is true,
			ValueChangedAction = TeamMangerToggled
		};

		viewItems.Add(teamManagerToggle);

		return viewItems;
	}

	/// <summary>
	/// Returns null when there is no persona, which LoadPageAsync turns into an empty list.
	/// </summary>
	protected virtual async Task<List<ViewItem>> GetTeamStaffPermissionsView()
	{
		if (RosterMemberPersona is null)
			return null;

		var permissions = new TeamPermissions();

		// With full access and a known org id, a policy check for this member decides whether team
		// admin can be granted; the actions of the first returned resource are used.
		if (Team?.TeamPermissions?.HasFullAccess == true && Team?.OrgId != null)
		{
			var policyPrincipal = await TeamService.GetIndividualPolicyCheckAsync(Team?.Id ?? string.Empty, RosterMemberPersona.PersonaId ?? 0, (int)Team.OrgId);
			var actions = policyPrincipal?.Resources?.FirstOrDefault()?.Actions;
			if (actions is not null)
			{
				IsUserOrgAdmin = actions.GrantTeamAdmin;
				permissions.CanGrantTeamAdminPermissions = IsUserOrgAdmin;
			}
		}

		// The member's current permissions are loaded into the model, then the persona builds the
		// view using the viewer's grant-admin right and the self-profile flag.
		permissions.SetTeamPermissions(RosterMemberPersona.TeamPermissions);

		var permissionView = RosterMemberPersona.GetPermissionsViewItem(
			Team?.TeamPermissions?.CanGrantTeamAdminPermissions == true,
			permissions,
			IsSelfProfile);

		var viewItems = new List<ViewItem>
		{
			GetHeaderCell(),
			permissionView
		};

		return viewItems;
	}

	protected virtual ViewItem GetHeaderCell(string title = "")
	{
		return new HeaderCellModel()
		{
			PrimaryText = title
		};
	}

	/// <summary>
	/// Sends an invite reminder inside the loading wrapper and reports the result in an alert.
	/// </summary>
	protected virtual void ResendPendingMemberInvite(string memberId)
	{
		ExecuteTaskWithLoading(async () =>
		{
			bool success = await RosterService.RosterInviteRemindByIdAsync(memberId);
			string message = success ? AppRes.InviteSentSuccesfully : AppRes.SomethingWentWrong;
			Alerts.DisplayAlert(message);
		});
	}

	/// <summary>
	/// Prompts for an email. Blank or cancelled input does nothing, and invalid input shows an
	/// alert. Otherwise it adds or updates the email on the service, updates the matching cell on
	/// success, and refetches the roster with force whether or not the call succeeded.
	/// </summary>
	protected virtual async void EditEmail(RosterPersona persona, bool isAddingEmail = false)
	{
		// The title is a localized format string looked up by key, with the first name filled in.
		string title = string.Format($"{AppResourceManager["EditPersonsEmailAddress"]}", persona?.FirstName);
		string message = AppRes.EnterANewEmailAddressAndResendTeamInvite;

		if (isAddingEmail)
		{
			title = string.Format($"{AppResourceManager["AddPersonsEmailAddress"]}", persona?.FirstName);
			message = AppRes.EnterAnEmailAddressAndSendTeamInvite;
		}

		string email = await Shell.Current.DisplayPromptAsync(title: title,
			message: message,
			accept: AppRes.SendInvite,
			cancel: AppRes.Cancel,
			placeholder: AppRes.EmailEntryLabel);

		if (!string.IsNullOrWhiteSpace(email))
		{
			if (email.IsValidEmailAddress())
			{
				bool success = false;

				var invitationData = new RosterInviteRemindResponse()
				{
					EmailAddress = email,
				};

				// Looks for the member's cell by persona id; the list is changed only if a cell is
				// found and the service reports success.
				var pendingPersonaInTeam = Items?.OfType<RosterActiveMemberItem>().FirstOrDefault(x => x.PersonaId == persona?.Id);

				if (isAddingEmail)
				{
					success = await RosterService.AddRosteredPersonaEmailAddressAsync(persona?.Id, invitationData);
				}
				else
				{
					success = await RosterService.UpdateRosteredPersonaEmailAddressAsync(persona?.Id, invitationData);
				}

				if (success is true && pendingPersonaInTeam is not null)
				{
					int pos = Items.IndexOf(pendingPersonaInTeam);

					// Adding replaces the cell with a new pending-member cell that carries the
					// email and new commands. Updating changes the email and reassigns the slot so
					// the collection raises a change.
					if (isAddingEmail)
					{
						Items.RemoveAt(pos);
						Items.Insert(pos, new RosterPendingMemberItem
						{
							Avatar = new Avatar
							{
								ImageUrl = persona?.Headshot?.ImageUrls?.Large,
								PlaceholderLetters = persona?.Name?.GetInitials(),
							},
							PersonaId = persona.Id,
							EmailAddress = email,
							OnResendInviteClickCommand = new Command(() =>
							{
								ResendPendingMemberInvite(persona?.Id);
							}),
							OnEditEmailClickCommand = new Command(() =>
							{
								EditEmail(persona);
							}),
						});
					}
					else
					{
						((RosterPendingMemberItem)pendingPersonaInTeam).EmailAddress = email;
						Items[pos] = pendingPersonaInTeam;
					}
				}

				await RosterService.GetTeamRosterByIdAsync(Team?.Rosters?.FirstOrDefault()?.Id, true);
			}
			else
			{
				Alerts.DisplayAlert(AppRes.InvalidEmailAddress);
			}
		}
	}

	/// <summary>
	/// Sends only the permissions list, ["admin"] when switched on and empty when off. On success
	/// the returned persona replaces the current one, and roster pages are told to force an update.
	/// </summary>
	protected virtual void TeamMangerToggled(bool isAdmin)
	{
		ExecuteTaskWithLoading(async () =>
		{
			var updatedPersona = await RosterService.UpdateRosteringPersonaByIdAsync(RosterMemberPersona.Id, new RosterPersona()
			{
				TeamPermissions = isAdmin ? ["admin"] : []
			});

			// A refused update (null) is reported and keeps the persona shown.
			if (updatedPersona == null)
			{
				Alerts.DisplayAlert(AppRes.SomethingWentWrong);
				return;
			}

			RosterMemberPersona = updatedPersona;
			WeakReferenceMessenger.Default.Send(new TeamRosterForceUpdateMessage(true));
		});
	}

	[RelayCommand]
	protected virtual void EditMemberProfileFAB()
	{
		// The edit route gets the team, avatar, persona, role flags and roster id, and opens in
		// edit-profile mode.
		Navigation.NavigateTo(Routes.Instance.CreateOrEditMemberRoute, RosterMemberCreateQueryProperty.Create(Team, avatar, RosterMemberPersona, IsStaffMember, IsUserOrgAdmin, IsEditProfile: true, IsSelfProfile: IsSelfProfile, RosterId: RosterId), true);
	}

	/// <summary>
	/// Asks for confirmation once at a time. On confirmation it removes the member, refetches the
	/// roster and team, broadcasts the removal and team update, and then navigates back.
	/// </summary>
	[RelayCommand]
	protected virtual async Task RemoveMemberFAB()
	{
		if (IsRemovingPopupVisible)
			return;

		IsRemovingPopupVisible = true;

		bool response = await Alerts.DisplayActionAlertAsync(AppRes.RemoveMember, AppRes.RemoveMemberMessage, AppRes.Remove);

		if (response)
		{
			await ExecuteTaskWithLoadingAsync(async () =>
			{
				// Removal, roster refresh and team reload run inside the loading wrapper. The
				// roster is fetched with force so cached data is replaced. A refused removal
				// is reported and sends no removal messages.
				if (!await RosterService.DeleteRosteredPersonaByIdAsync(RosterMemberPersona?.Id))
				{
					Alerts.DisplayAlert(AppRes.SomethingWentWrong);
					return;
				}
				await RosterService.GetTeamRosterByIdAsync(Team?.Rosters?.FirstOrDefault()?.Id, true);
				Team = await TeamService.GetTeamByIdAsync(Team.Id, true);

				WeakReferenceMessenger.Default.Send(new TeamRosterDeleteItemMessage(RosterMemberPersona));
				WeakReferenceMessenger.Default.Send(new TeamListUpdateItemMessage(Team));
			});

			// Runs after the wrapper completes, even when the service refused the removal.
			Navigation.NavigateBack();
		}
		else
		{
			IsRemovingPopupVisible = false;
		}
	}

	[RelayCommand]
	protected virtual void AddGuardianFAB()
	{
		// The guardian route receives only the member persona; the first two arguments are null.
		Navigation.NavigateTo(Routes.Instance.AddGuardian, AddAGuardianQueryProperty.Create(null, null, RosterMemberPersona), true);
	}

	/// <summary>
	/// Stores the query only when it is a concrete Dictionary; other IDictionary types are ignored.
	/// The QueryProperty attributes bind the named values separately.
	/// </summary>
	public void ApplyQueryAttributes(IDictionary<string, object> query)
	{
		if (query is Dictionary<string, object> _queryProperties)
		{
			queryProperties = _queryProperties;
		}
	}

	#region IRecipient
	/// <summary>
	/// A null payload is ignored. On the main thread, roster lists are told to force an update, the
	/// persona is replaced, and the page reloads without forcing a data fetch.
	/// </summary>
	public virtual void Receive(RosterMemberUpdateItemMessage updateMessage)
	{
		if (updateMessage?.Value is not null)
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				WeakReferenceMessenger.Default.Send(new TeamRosterForceUpdateMessage(true));
				RosterMemberPersona = updateMessage?.Value;
				ReloadPage(forceDataReload: false);
			});
		}
	}

	/// <summary>
	/// Reloads from the current state without forcing a data fetch; nothing in the message payload
	/// is used.
	/// </summary>
	public virtual void Receive(ForceUpdateRosterMemberDetailsItemMessage updateMessage)
	{
		MainThread.BeginInvokeOnMainThread(() =>
		{
			ReloadPage(forceDataReload: false);
		});
	}

	/// <summary>
	/// Copies the new permission values onto the current persona on the main thread and reloads; a
	/// null payload is ignored.
	/// </summary>
	public virtual void Receive(TeamPermissionsUpdateMessage updateMessage)
	{
		var updatedValue = updateMessage?.Value;
		if (updatedValue is not null)
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				RosterMemberPersona.TeamPermissions = updatedValue.ToList();
				ReloadPage(forceDataReload: false);
			});
		}
	}
	#endregion

	/// <summary>
	/// Unregisters from every message type before base disposal, so no further Receive calls reach
	/// a disposed model.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		WeakReferenceMessenger.Default.UnregisterAll(this);
		base.Dispose(disposing);
	}

	/// <summary>
	/// Holds the values for one contact cell; the "--" defaults apply only when the arguments are
	/// omitted, and the builders here always pass name, phone and email.
	/// </summary>
	protected record ContactCellRecord(Avatar Avatar, string UserName, string PhoneNumber = "--", string EmailAddress = "--", int PersonaId = 0);
}
