/*
 * Keeps unsent chat message drafts per channel id in an in-memory dictionary that lives as long as
 * the service. The constructor registers a handler with the authentication service that clears
 * every draft on sign-out. Saving blank text removes the channel's entry instead of storing it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Services.Chat;

public class ChatDraftService : IChatDraftService
{
    readonly AuthenticationService _authService;

    readonly Dictionary<string, string> _cache;

    public ChatDraftService(AuthenticationService authService)
    {
        ArgumentNullException.ThrowIfNull(authService);

        _authService = authService;
        _cache = new Dictionary<string, string>();

        // The constructor is the only place the clear handler is registered.
        RegisterSignOutTasks();
    }

    void RegisterSignOutTasks()
    {
        _authService.SignOutDependentTasks[SignOutServices.ChatDrafts] = InvalidateUnsentMessageCacheAsync;
    }

    protected virtual Task InvalidateUnsentMessageCacheAsync()
    {
        _cache.Clear();

        return Task.CompletedTask;
    }

    public Task<string> GetMessageDraftAsync(string channelId)
    {
        ArgumentNullException.ThrowIfNull(channelId);

        // GetValueOrDefault gives null for a channel with no saved draft, and the value is wrapped
        // in an already completed task.
        return Task.FromResult(_cache.GetValueOrDefault(channelId));
    }

    public void SaveMessageDraft(string channelId, string messageDraft)
    {
        ArgumentNullException.ThrowIfNull(channelId);

        // Null, empty or whitespace-only text such as "   " deletes any earlier draft for the
        // channel.
        if (string.IsNullOrWhiteSpace(messageDraft))
        {
            DeleteMessageDraft(channelId);

            return;
        }

        _cache[channelId] = messageDraft;
    }

    public void DeleteMessageDraft(string channelId)
    {
        ArgumentNullException.ThrowIfNull(channelId);

        _cache.Remove(channelId);
    }
}
