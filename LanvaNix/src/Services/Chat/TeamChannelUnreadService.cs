using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Chat;

/// <summary>
/// Counts a team channel's unread messages: the other members' messages newer than the user's
/// last-read mark (channel-last-read/{channel}/{user}: message id -> read time in ms). Keeps the
/// counts it found and raises UnreadCountChanged once per change.
/// </summary>
public class TeamChannelUnreadService
{
    /// <summary>
    /// The newest messages counted per channel.
    /// </summary>
    protected const int MaxCountedMessages = 100;

    protected readonly AuthenticationService authService;
    protected readonly FirebaseDatabase messagesDatabase, lastReadDatabase;
    private readonly Dictionary<string, int> unreadCounts = new();
    private readonly object countsLock = new();
    private bool countChanged;

    public event EventHandler UnreadCountChanged;

    public TeamChannelUnreadService(AuthenticationService authService)
    {
        this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
        messagesDatabase = new FirebaseDatabase("channel-messages-v2");
        lastReadDatabase = new FirebaseDatabase("channel-last-read");
        this.authService.LogOutSuccess += (sender, args) =>
        {
            lock (countsLock)
            {
                unreadCounts.Clear();
            }
        };
    }

    public virtual async Task<int> GetUnreadCountInChannelAsync(string channelId)
    {
        if (string.IsNullOrEmpty(channelId))
            return 0;
        var userId = (await authService.GetAuthenticatedUserAsync())?.Uuid;
        if (string.IsNullOrEmpty(userId))
            return 0;

        var lastRead = await lastReadDatabase.GetAsync<Dictionary<string, long>>($"{channelId}/{userId}");
        var lastReadMark = lastRead?.Values.DefaultIfEmpty(0).Max() ?? 0;

        var query = new FirebaseQuery.Builder()
            .WithPath(channelId)
            .OrderedByKey()
            .LimitToLast(MaxCountedMessages)
            .Build();
        var messages = await messagesDatabase.GetItemsAsync<FirebaseChatMessage>(query);
        var count = messages?.Count(message => message.UserId != userId
            && message.Timestamp.ToUnixTimestampMilliseconds() > lastReadMark) ?? 0;

        SetUnreadCount(channelId, count);
        return count;
    }

    public virtual void ClearUnreadCount(string channelId)
    {
        if (channelId != null)
            SetUnreadCount(channelId, 0);
    }

    public virtual void RaiseUnreadCountChangedIfNeeded()
    {
        lock (countsLock)
        {
            if (!countChanged)
                return;
            countChanged = false;
        }
        UnreadCountChanged?.Invoke(this, EventArgs.Empty);
    }

    protected void SetUnreadCount(string channelId, int count)
    {
        lock (countsLock)
        {
            var known = unreadCounts.TryGetValue(channelId, out var previous);
            if (!known || previous != count)
            {
                // A channel seen for the first time changes nothing the user was shown.
                countChanged |= known;
                unreadCounts[channelId] = count;
            }
        }
    }
}
