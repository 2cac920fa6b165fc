/*
 * Drives a team messages screen with three folder tabs whose indexes are cast directly to
 * FolderTypes. Selecting a tab flags it and loads its messages from TeamService once, storing them
 * on the tab item; later selections only recompute the empty-folder text unless a refresh forces a
 * reload. Row commands open, reply to, or trash a message. A ReloadTeamMessagesFolder message
 * forces a reload of a named folder or of the current one, and the messenger registration made in
 * the constructor is removed on dispose.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Library.Exceptions;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using Routes = LanvaNix.Common.Routes;
using LanvaNix.Features;

namespace LanvaNix.Features
{
	/// <summary>
	/// Messenger payload naming a folder to reload; CurrentFolder stands for the selected tab and
	/// also triggers a trash reload in Receive.
	/// </summary>
	public class ReloadTeamMessagesFolder : ValueChangedMessage<FolderTypes>
	{
		public ReloadTeamMessagesFolder(FolderTypes value) : base(value)
		{
		}
	}

	[QueryProperty(nameof(Team), "TSTeam")]
	public partial class TeamMessagesViewModel : BaseViewModel, IRecipient<ReloadTeamMessagesFolder>
	{
		protected TeamService TeamService { get; }

		[ObservableProperty]
		private TSTeam team;

		[ObservableProperty]
		private string noMessagesCopy;

		[ObservableProperty]
		private TabBarActionModel tabBarItems;

		[ObservableProperty]
		private ObservableCollection<TeamMessageFolderViewItem> teamMessageFolderViewItem;

		/// <summary>
		/// -1 means no tab is selected, and no folder item is indexed while it holds.
		/// </summary>
		const int UnselectedIndex = -1;
		private int selectedIndex = UnselectedIndex;
		public int SelectedTabIndex
		{
			get => selectedIndex;
			set
			{
				if (selectedIndex != value)
				{
					// deselect previously selected index
					if (selectedIndex != UnselectedIndex)
					{
						// Clearing the previous tab before flagging the new one keeps a single
						// folder marked selected through this setter.
						TeamMessageFolderViewItem[selectedIndex].IsSelected = false;
					}

					selectedIndex = value;
					if (selectedIndex != UnselectedIndex)
					{

						TeamMessageFolderViewItem[selectedIndex].IsSelected = true;
						// A setter cannot await, so the folder load is started here without being
						// awaited.
						ExecuteTaskWithLoading(() =>
						{
							return SetSelectedFolder(selectedIndex);
						});
					}
				}
			}		
		}

		public TeamMessagesViewModel(TeamService? teamService)
		{
			TeamService =  teamService ?? throw new ArgumentNullException(nameof(teamService));

			WeakReferenceMessenger.Default.Register<ReloadTeamMessagesFolder>(this);

			NoMessagesCopy = string.Empty;

			// Order matters: indexes 0 to 2 are cast to FolderTypes, and index 2 is used as Trash
			// elsewhere.
			TeamMessageFolderViewItem = new ObservableCollection<TeamMessageFolderViewItem>
			{
				new TeamMessageFolderViewItem { FolderName = AppRes.Inbox },  
				new TeamMessageFolderViewItem { FolderName = AppRes.Sent },  
				new TeamMessageFolderViewItem { FolderName = AppRes.Trash }  
			};

			SetTabBar();
		}

		private void SetTabBar()
		{
			TabBarItems = new TabBarActionModel(
				new ObservableCollection<TabBarActionItem>() {
					new TabBarActionItem (isDisabled: false) { IsEmptySpace = true },
					new TabBarActionItem(isDisabled: false) {
						ActionItemImage = ImageResourceManager.PlusBlue,
						TapCommand = new Command(() => {
							// The plus button opens the compose route carrying the current team.
							Navigation.NavigateTo(Routes.Instance.ComposeOrReplyTeamMessageRoute, ComposeTeamMessageQueryProperty.Create(Team), concatRoute: true);
						})
					}
				}
			);
		}

		/// <summary>
		/// Called when user has changed selected team message folder
		/// </summary>
		/// <param name="selectedTab">selected tab 0 = inbox, 1 = sent, 2 = trash for now</param>
		protected virtual async Task SetSelectedFolder(int selectedTab = 0, bool forceUpdate = false)
		{
			// Any index outside the three folders, including -1, does nothing.
			if (selectedTab < 0 || selectedTab > 2)
				return;

			var folderName = ((FolderTypes)selectedTab).ToString();

			// A null FolderMessages means the folder was never fetched. SetFolderMessagesAsync
			// assigns a collection before fetching, so even a failed load counts as loaded and is
			// not retried without forceUpdate.
			if (forceUpdate || TeamMessageFolderViewItem[selectedTab].FolderMessages == null)
			{
				NoMessagesCopy = string.Empty;
				await SetFolderMessagesAsync(selectedTab, folderName);
				return;
			}

			// we already have messages, we can just update the empty-folder copy and return
			if ((TeamMessageFolderViewItem[selectedTab].FolderMessages)?.Any() == true)
			{
				NoMessagesCopy = string.Empty;
			}
			else
			{
				NoMessagesCopy = string.Format(AppRes.NoMessageMessage, folderName);
			}
		}

		/// <summary>
		/// Sets the messages for a particular folder.
		/// </summary>
		/// <param name="selectedTab">index of the selected folder</param>
		protected virtual async Task<bool> SetFolderMessagesAsync(int selectedTab, string folderName)
		{
			try
			{
				// Resetting first empties the visible list while the fetch is running.
				TeamMessageFolderViewItem[selectedTab].FolderMessages = new ObservableCollection<TeamMessageItem>();

				// Requests page 1 with 30 messages, newest first by creation time, for the folder
				// name.
				List<TeamMessage>? teamMessages = await TeamService.GetTeamMessagesAsync(Team, 1, 30, "desc", folderName, "messages.created_at");
				if (teamMessages != null && teamMessages.Count > 0)
				{
					TeamMessageFolderViewItem[selectedTab].FolderMessages = new ObservableCollection<TeamMessageItem>(teamMessages.Select(x => new TeamMessageItem() { Value = x })) ?? new ObservableCollection<TeamMessageItem>();
				}
				else
				{
					// An empty result leaves the empty collection in place and sets the
					// empty-folder text.
					NoMessagesCopy = string.Format(AppRes.NoMessageMessage, folderName);
				}
			}
			catch (Exception ex)
			{
				// Failures are reported here and signalled by returning false rather than being
				// rethrown.
				HandleError(new UserFriendlyException("Unable to Load Team Messages", "An error occurred while loading the team messages.", ex));
				 return false; 
			}
			return true;
		}

		[RelayCommand]
		protected virtual void MessageClicked(TeamMessageItem message)
		{
			Navigation.NavigateTo(Routes.Instance.ViewTeamMessageRoute, ViewTeamMessageQueryProperty.Create(Team, message), concatRoute: true);
		}

		/// <summary>
		/// Each read of this property creates a new AsyncRelayCommand.
		/// </summary>
		public ICommand PullToRefreshCommand => new AsyncRelayCommand(PullToRefreshAsync);

		protected virtual async Task PullToRefreshAsync()
		{
			await SetSelectedFolder(SelectedTabIndex, true);
			// Clears the tab's refresh flag so the refresh indicator stops once the forced reload
			// has finished.
			if (selectedIndex != UnselectedIndex)
				TeamMessageFolderViewItem[selectedIndex].IsRefreshing = false;
		}

		[RelayCommand]
		protected virtual void NavigateToReply(TeamMessageItem message)
		{
			Navigation.NavigateTo(Routes.Instance.ComposeOrReplyTeamMessageRoute, ComposeTeamMessageQueryProperty.Create(Team, message), concatRoute: true);
		}

		[RelayCommand]
		protected virtual async Task MoveMessageToTrashAsync(TeamMessageItem message)
		{
			if (await LanvaNix._Common.Utils.Alerts.DisplayActionAlertAsync(AppRes.Areyousure, AppRes.MoveMessageToTrashMessage, AppRes.Trash))
			{
				var updateObj = new UpdateTeamMessage
				{
					MailFolderName = FolderTypes.Trash.ToString(),
					Read = true
				};
				try
				{
					// A null result from the update is turned into an exception so the catch below
					// reports it.
					ArgumentNullException.ThrowIfNull(
						await TeamService.UpdateTeamMessageAsync(message?.Value?.Id ?? 0, updateObj), 
						"updatedMessage"
					);
				
					// Trash is refetched to include the moved message. Only then is the item
					// removed locally from the current tab, and that tab's empty-folder text
					// recomputed without a refetch.
					if (await SetFolderMessagesAsync(2, FolderTypes.Trash.ToString()))
					{
						TeamMessageFolderViewItem[selectedIndex].FolderMessages.Remove(message);
						
						ExecuteTaskWithLoading(() =>
						{
							return SetSelectedFolder(selectedIndex);
						});
					}
					else
					{
						HandleError(new UserFriendlyException("Failed to Load Trash Messages", "The message was moved to trash, but we failed to load updated messages.", null));
					}
				}
				catch (Exception ex)
				{
					HandleError(new UserFriendlyException("Error Moving Message to Trash", "An error occurred while moving the message to trash.", ex));
				}
			}
		}

		public virtual void Receive(ReloadTeamMessagesFolder? folderType)
		{
			// The handler changes bound collections and text, so it runs on the main thread.
			MainThread.BeginInvokeOnMainThread(async () =>
			{
				// CurrentFolder maps to the selected tab index, and any other value is used
				// directly as the tab index.
				var folderToUpdate = (int)(folderType?.Value == FolderTypes.CurrentFolder ? ((FolderTypes)selectedIndex) : folderType?.Value!);
				if (folderType?.Value == FolderTypes.CurrentFolder)
				{
					// For CurrentFolder, trash is refetched too, before the forced reload of the
					// selected tab.
					await SetFolderMessagesAsync((int)FolderTypes.Trash, FolderTypes.Trash.ToString());
				}
				ExecuteTaskWithLoading(() =>
				{
					return SetSelectedFolder(folderToUpdate, true);
				});
			});
		}

		protected override void Dispose(bool disposing)
		{
			// Removes the messenger registration made in the constructor, so this instance no
			// longer receives reload messages.
			WeakReferenceMessenger.Default.UnregisterAll(this);
			base.Dispose(disposing);
		}
	}
}
