using System;

namespace LanvaNix.Services.Chat;

/// <summary>
/// One user's reaction to a message.
/// </summary>
public class Reaction
{
    public string UserId { get; set; }
    public string MessageId { get; set; }
    public Emoji Emoji { get; set; }
    public DateTime Timestamp { get; set; }
}
