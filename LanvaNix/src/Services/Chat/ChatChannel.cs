using System;
using System.Collections.Generic;
using Microsoft.Maui.Graphics;

namespace LanvaNix.Services.Chat;

/// <summary>
/// A team's chat channel as the app shows it; users are keyed by user id.
/// </summary>
public class ChatChannel
{
    public string ChannelId { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string ImageUrl { get; set; }
    public Color Color { get; set; }
    public string Sport { get; set; }
    public bool IsMuted { get; set; }
    public int UnreadMessageCount { get; set; }
    public DateTime LastMessageTimestamp { get; set; }
    public Dictionary<string, ChatUser> Users { get; set; }
}
