/*
 * Holds one folder tab's state: its display name, the message items loaded for it, and flags for
 * selection and for a running pull-to-refresh.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
	public partial class TeamMessageFolderViewItem : ViewItem
	{
		public string FolderName { get; set; }

		[ObservableProperty]
		private ObservableCollection<TeamMessageItem> folderMessages;

		[ObservableProperty]
		private bool isSelected = false;

		[ObservableProperty]
		private bool isRefreshing;
	}
}
