/*
 * Event data that carries the chat channel an event concerns, set once in the constructor.
 */
using System;

namespace LanvaNix.Services.Chat;

public class ChatChannelEventArgs : EventArgs
{
    public ChatChannel Channel { get; }

    public ChatChannelEventArgs(ChatChannel channel)
    {
        Channel = channel;
    }
}
