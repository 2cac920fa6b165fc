/*
 * Wraps a TeamMessage with the display strings and flags that the message row template binds to.
 * These are a two-line sent date, a To or From line chosen by folder, and which swipe actions are
 * shown.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
	public class TeamMessageItem : ViewItem<TeamMessage>
	{
		public string? SentOnDisplayDate
		{
			get
			{
				if (Value.SentOn.HasValue)
				{
					// The embedded newline puts the time on a second line under the date; an
					// unsent message yields null, so the label stays empty.
					return Value.SentOn.Value.ToString("MMM d, yyyy \n h:mm tt");
				}
				else
				{
					return null;
				}
			}
		}

		public string RecipientDisplay
		{
			get
			{
				// Messages in the Sent folder show recipients and all others show the sender. The
				// Count >= 1 check guards the First() call in MessageTo, which would throw on an
				// empty list; with three recipients the text reads "To: <first name> +2 more".
				return Value.MailFolderName.Equals(AppRes.Sent, StringComparison.InvariantCultureIgnoreCase) && Value.Recipients.Count >= 1
					? MessageTo
					: MessageFrom;
			}
		}

		public string MessageTo
		{
			get
			{
				return $"To: {Value.Recipients.First().Name}{(Value.Recipients.Count > 1 ? $" +{Value.Recipients.Count - 1} more" : string.Empty)}";
			}
		}

		public string MessageFrom
		{
			get
			{
				return $"From: {Value.FromUser}";
			}
		}

		public bool HasMultipleRecipients
		{
			get
			{
				return Value.Recipients.Count > 1;
			}
		}

		/// <summary>
		/// Trash is offered only for Inbox and Sent messages, so messages already in Trash cannot
		/// be trashed again.
		/// </summary>
		public bool DeleteSwipeGestureEnabled =>
			Value?.MailFolderName.EqualsIgnoreCase(FolderTypes.Inbox.ToString()) == true
			|| Value?.MailFolderName.EqualsIgnoreCase(FolderTypes.Sent.ToString()) == true;

		public bool ReplySwipeGestureEnabled =>
			Value?.MailFolderName.EqualsIgnoreCase(FolderTypes.Inbox.ToString()) == true;
	}
}
