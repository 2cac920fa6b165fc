using LanvaNix.Services.Chat;

namespace LanvaNix.Extensions;

public static class ChatChannelExtensions
{
    /// <summary>
    /// Checks if the message is an empty message.
    /// </summary>
    /// <param name="message">The message</param>
    /// <returns>Returns <see langword="true"/> if the message is empty.</returns>
    public static bool IsEmptyMessage(this ChatMessage message)
    {
        // A null message is treated as empty rather than throwing.
        if(message == null)
        {
            return true;
        }

        // A null attachment list counts the same as an empty one.
        var noAttachments = message.Attachments == null || message.Attachments.Count == 0;

        // Whitespace-only text without attachments counts as empty; any attachment makes the
        // message non-empty.
        if(string.IsNullOrWhiteSpace(message.Content) && noAttachments)
        {
            return true;
        }

        return false;
    }
}
