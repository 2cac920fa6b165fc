using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LanvaNix.Services.Chat;

/// <summary>
/// Team chat: channels, their messages, live message events and the read mark.
/// </summary>
public interface IChatService
{
    event EventHandler<ChatMessageEventArgs> OnChatMessageReceived;
    event EventHandler<ChatMessageUpdateEventArgs> OnChatMessageUpdated;
    event EventHandler<ChatMessageEventArgs> OnChatMessageRemoved;
    event EventHandler<ChatChannelEventArgs> OnChatChannelAdded;
    event EventHandler<ChatChannelEventArgs> OnChatChannelRemoved;

    Task<IList<ChatChannel>> GetChatChannelsByUserAsync(string userId, CancellationToken token);
    Task<ChatChannel> GetChatChannelByUserAsync(string userId, string channelId);
    Task<PaginatedResult<ChatMessage>> GetChatMessagesByIdAsync(string channelId, int pageSize, string oldestMessageId = default);
    Task AddMessageAsync(string channelId, ChatMessage message);
    Task UpdateMessageAsync(string channelId, ChatMessage message);
    Task RemoveMessageAsync(string channelId, ChatMessage message);
    void ListenForMessagesInChannel(string channelId);
    void StopListeningForMessagesInChannel(string channelId);
    void RemoveAllChannelListeners();
    Task SetLastReadMessageInChannelAsync(string channelId, string userId, ChatMessage message);
}
