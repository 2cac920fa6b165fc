using System;
using System.Collections.Generic;

namespace LanvaNix.Services.Chat;

/// <summary>
/// A chat message as the app shows it.
/// </summary>
public class ChatMessage
{
    public string MessageId { get; set; }
    public string ChannelId { get; set; }
    public string SenderId { get; set; }
    public string Content { get; set; }
    public DateTime Timestamp { get; set; }
    public List<ChatAttachment> Attachments { get; set; }
    public List<Reaction> Reactions { get; set; }
    public List<ChatUser> HiddenForUsers { get; set; }
}
