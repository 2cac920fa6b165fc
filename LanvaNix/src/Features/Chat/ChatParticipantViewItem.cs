/*
 * Wraps a chat user as a participant row. It carries the id the user was keyed by and a display
 * name built from whichever of the first and last names are present.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Chat;

namespace LanvaNix.Features.Chat;

public class ChatParticipantViewItem : ViewItem<ChatUser>
{
	public string Id { get; set; }
	public string FullName
	{
		get
		{
			// For example, first "X" and last "Y" give "X Y", first "X" alone gives "X", and both
			// empty give an empty string.
			if (string.IsNullOrEmpty(Value.FirstName) && string.IsNullOrEmpty(Value.LastName))
			{
				return string.Empty;
			}
			else if (string.IsNullOrEmpty(Value.FirstName))
			{
				return Value.LastName;
			}
			else if (string.IsNullOrEmpty(Value.LastName))
			{
				return Value.FirstName;
			}
			else
			{
				return $"{Value.FirstName} {Value.LastName}";
			}
		}
	}

	public string ImageUrl => Value.ImageUrl;
}
