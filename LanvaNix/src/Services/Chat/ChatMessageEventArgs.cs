/*
 * Event data that carries a chat message and its channel id, both fixed at construction and
 * read-only afterward.
 */
using System;

namespace LanvaNix.Services.Chat;

public class ChatMessageEventArgs : EventArgs
{
    public string ChannelId { get; }
    public ChatMessage Message { get; }

    public ChatMessageEventArgs(string channelId, ChatMessage message)
    {
        ChannelId = channelId;
        Message = message;
    }
}
