/*
 * Wraps a chat channel as a row in the channel list. It exposes the channel's title, initials,
 * description, unread count, avatar data and mute state as read-only values, with fallbacks for
 * missing text and colour. A long press hands the item to whatever options callback its owner
 * assigned.
 */
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common.Cells.Models;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Chat;
using System;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Chat
{
	public partial class ChannelViewItem : ViewItem<ChatChannel>
	{
		public string Title => Value?.Title ?? string.Empty;
		public string Initials => Title?.GetInitials() ?? string.Empty;
		public string Subtitle => Value?.Description ?? string.Empty;
		public int UnreadMessageCount => Value.UnreadMessageCount;
		public string Sport => Value.Sport;
		public string AvatarUrl => Value?.ImageUrl;
		public Color AvatarColor => Value?.Color ?? Colors.LightGray;
		public bool IsMuted => Value?.IsMuted ?? false;
		public string LastMessageDateTimeFormatted => ((DateTime?)Value.LastMessageTimestamp.ToLocalTime()).FormatDateTimeForChat();

		public Avatar Avatar { get; set; }

		public List<ChatParticipantViewItem> Participants { get; set; }
		/// <summary>
		/// Zero until Participants has been assigned.
		/// </summary>
		public int ParticipantCount => Participants?.Count ?? 0;

		public Action<ChannelViewItem> ShowOptionsAction { get; set; }

		[RelayCommand]
		protected virtual void LongPress()
		{
			// Does nothing when no callback is set; the chat list view model assigns its
			// ShowChannelOptions here.
			ShowOptionsAction?.Invoke(this);
		}
	}
}
