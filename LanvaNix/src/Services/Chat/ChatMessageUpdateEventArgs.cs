/*
 * Event data for a changed chat message: the channel id plus the message after and before the
 * change, all set once in the constructor.
 */
using System;

namespace LanvaNix.Services.Chat;

public class ChatMessageUpdateEventArgs : EventArgs
{
    public string ChannelId { get; }
    public ChatMessage NewMessage { get; }
    public ChatMessage PreviousMessage { get; }

    public ChatMessageUpdateEventArgs(string channelId, ChatMessage newMessage, ChatMessage previousMessage)
    {
        ChannelId = channelId;
        NewMessage = newMessage;
        PreviousMessage = previousMessage;
    }
}
