/*
 * Provides chat channels and messages from three Firebase database roots (channel metadata,
 * messages, last-read markers), with a storage service holding photo attachments. Channel lists
 * start from the team cache: each team id is looked up in the metadata and unread sources in
 * parallel, failed lookups are dropped, and team details fill any blank fields before sorting.
 * Messages are paged by key, written under a freshly generated id after their first attachment is
 * uploaded, and deleted along with their stored images. Live updates come from per-channel child
 * listeners kept in channelListeners, whose nested handler turns Firebase child events into this
 * service's events. Listeners stay attached until StopListeningForMessagesInChannel,
 * RemoveAllChannelListeners or Dispose runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Chat
{
    public class FirebaseChatService:IChatService, IDisposable, IChatChannelFactory<FirebaseChatChannel>, IChatMessageFactory<FirebaseChatMessage>
    {
        protected readonly FirebaseDatabase metadataDatabase,messagesDatabase,lastReadDatabase;
        /// <summary>
        /// Maps a channel id to the listeners attached for it. ListenForMessagesInChannel fills it,
        /// and the stop and remove-all methods empty it.
        /// </summary>
        protected readonly Dictionary<string, List<FirebaseChildListener>> channelListeners;
        protected readonly TeamCacheService teamCacheService;
        protected readonly TeamChannelUnreadService teamChannelUnread;
        protected readonly IFirebaseStorageService storageService;
        // Constructor
        public FirebaseChatService(TeamCacheService teamCacheService, TeamChannelUnreadService teamChannelUnread, IFirebaseStorageService storageService)
        {
            // Null dependencies fail at construction rather than on first use, while the three
            // databases are built here from fixed root paths.
            this.teamCacheService = teamCacheService ?? throw new ArgumentNullException(nameof(teamCacheService));
            this.teamChannelUnread = teamChannelUnread ?? throw new ArgumentNullException(nameof(teamChannelUnread));
            this.storageService = storageService ?? throw new ArgumentNullException(nameof(storageService));
            metadataDatabase = new FirebaseDatabase("channel-metadata");
            messagesDatabase = new FirebaseDatabase("channel-messages-v2");
            lastReadDatabase = new FirebaseDatabase("channel-last-read");
            channelListeners = new Dictionary<string, List<FirebaseChildListener>>();
        }

        /// <summary>
        /// Detaches every registered listener so Firebase stops delivering child events to handlers
        /// created by this service.
        /// </summary>
        public virtual void Dispose()
        {
            RemoveAllChannelListeners();
        }
        
        
        #region Events
        public event EventHandler<ChatMessageEventArgs> OnChatMessageReceived;
        public event EventHandler<ChatMessageUpdateEventArgs> OnChatMessageUpdated;
        public event EventHandler<ChatMessageEventArgs> OnChatMessageRemoved;
        public event EventHandler<ChatChannelEventArgs> OnChatChannelAdded;
        public event EventHandler<ChatChannelEventArgs> OnChatChannelRemoved;
        #endregion
        
        /// <summary>
        /// Channel ids are the team cache keys. Metadata for all ids is fetched in parallel, then
        /// unread counts in parallel, and the token is checked after each stage, returning an empty
        /// list instead of throwing. Per-channel failures come back as null from the fetch helpers
        /// and are filtered out, so one bad channel does not fail the whole list.
        /// </summary>
        public virtual async Task<IList<ChatChannel>> GetChatChannelsByUserAsync(string userId, CancellationToken token)
        {
            var teamCache = await teamCacheService.GetAllTeamsAsync();
            var teamIds = teamCache?.Select(kvp => kvp.Key);
            if (teamCache == null || !teamCache.Any() || token.IsCancellationRequested)
                return new List<ChatChannel>();
            var metadataTasks = teamIds.Select(x => GetFirebaseChannelAsync(x, token));
            var channels = await Task.WhenAll(metadataTasks);
            if (token.IsCancellationRequested)
                return new List<ChatChannel>();
            var unreadTasks = teamIds.Select(x => GetFirebaseChannelUnreadAsync(x, token));
            var unreads = await Task.WhenAll(unreadTasks);
            if (token.IsCancellationRequested)
                return new List<ChatChannel>();
            // The lookup is keyed by channel id, and those ids come from the team cache's keys, so
            // each id appears at most once.
            var unreadMap = unreads?.Where(IsFirebaseUnreadValid)
                .ToDictionary(channel => channel.Id) ?? new Dictionary<string, FirebaseChannelUnread>();
            var chatChannels = channels?.Where(IsFirebaseChannelValid).Select(CreateChatChannel).ToList() ?? new List<ChatChannel>();
            foreach (var chatChannel in chatChannels)
            {
                var channelId = chatChannel.ChannelId;
                // A channel with no team entry or no unread result gets null here.
                // MergeChatChannelMetadata accepts that and leaves the fields blank, with an
                // unread count of 0.
                teamCache.TryGetValue(channelId, out var teamInfo);
                unreadMap.TryGetValue(channelId, out var unreadInfo);
                MergeChatChannelMetadata(chatChannel, teamInfo, unreadInfo);
            }
            // Raised once after every channel is merged rather than once per channel.
            teamChannelUnread.RaiseUnreadCountChangedIfNeeded();
            // Newest activity comes first, and channels without a last message carry
            // DateTime.MinValue, so they sink to the end. For example, two channels with equal
            // timestamps titled "B" and "A" come out A then B, and only an equal title falls
            // through to the lower unread count first.
            var chatChannelsSorted = chatChannels?.OrderByDescending(channel => channel.LastMessageTimestamp)
                .ThenBy(channel => channel.Title)
                .ThenBy(channel => channel.UnreadMessageCount).ToList() ?? new List<ChatChannel>();
            return chatChannelsSorted;
        }

        /// <summary>
        /// Returns null when the team is unknown, when its id does not match channelId ignoring
        /// case, or when the metadata fetch fails. The token source here is never cancelled, so
        /// both fetches run to completion.
        /// </summary>
        public virtual async Task<ChatChannel> GetChatChannelByUserAsync(string userId, string channelId)
        {
            var teamChannel = await teamCacheService.GetTeamAsync(channelId);
            if (teamChannel == null || !teamChannel?.Id.EqualsIgnoreCase(channelId) == true)
                return null;
            var cts = new CancellationTokenSource();
            var firebaseChannel = await GetFirebaseChannelAsync(channelId, cts.Token);
            if (!IsFirebaseChannelValid(firebaseChannel))
                return null;
            var unread = await GetFirebaseChannelUnreadAsync(channelId, cts.Token);
            var chatChannel = CreateChatChannel(firebaseChannel);
            MergeChatChannelMetadata(chatChannel, teamChannel, unread);
            teamChannelUnread.RaiseUnreadCountChangedIfNeeded();
            return chatChannel;
        }
        
        /// <summary>
        /// Reads the last pageSize messages in key order. When oldestMessageId is given, the query
        /// ends at that key so the page reaches back from it. The continuation token is the key of
        /// the first returned item, which is the oldest of the page, and it is meant to be passed
        /// back as oldestMessageId for the next, older page.
        /// </summary>
        public virtual async Task<PaginatedResult<ChatMessage>> GetChatMessagesByIdAsync(
            string channelId, int pageSize, string oldestMessageId = default)
        {
            var query = new FirebaseQuery.Builder()
                .WithPath(channelId)
                .OrderedByKey()
                .LimitToLast(pageSize);

            if (oldestMessageId != null)
            {
                query = query.WithEndAt(oldestMessageId);
            }
            
            var messages = await messagesDatabase.GetItemsAsync<FirebaseChatMessage>(query.Build());
            var items = messages?.Select(CreateChatMessage).ToList();
            var last = messages?.FirstOrDefault();
            return new PaginatedResult<ChatMessage>
            {
                Items = items,
                ContinuationToken = last?.Id,
            };
        }

        /// <summary>
        /// The id is generated before anything is written, so the storage upload and the database
        /// record share the same channelId/id path. Only the first attachment is uploaded, and the
        /// message's attachment list is replaced by a single entry carrying the uploaded URLs.
        /// </summary>
        public virtual async Task AddMessageAsync(string channelId, ChatMessage message)
        {
            var id = await messagesDatabase.GetChildAutoId();
            var path = $"{channelId}/{id}";
            var hasAttachments = message?.Attachments?.Count > 0;

            // Upload attachment
            if (hasAttachments)
            {
                var attachment = message?.Attachments.FirstOrDefault();
                var uploaded = await UploadAttachmentAsync(attachment, path);
                message.Attachments = new()
                {
                    new()
                    {
                        FileUrl = uploaded.ImageUrl,
                        ThumbnailUrl = uploaded.ThumbnailUrl,
                        FileType = attachment.FileType,
                        PreviewImage = attachment.PreviewImage,
                    }
                };
            }

            // Update message
            var chatMessage = FromChatMessage(message);
            await messagesDatabase.CreateAsync(path, chatMessage);
        }

        /// <summary>
        /// The path comes from the message's own MessageId, so the message must already carry the
        /// id it was stored under.
        /// </summary>
        public virtual async Task UpdateMessageAsync(string channelId, ChatMessage message)
        {
            var firebaseMessage = FromChatMessage(message);
            var id = firebaseMessage.Id;
            var path = $"{channelId}/{id}";
            await messagesDatabase.UpdateAsync(path, firebaseMessage);
        }

        /// <summary>
        /// The database delete and the storage deletes run concurrently. Storage paths mirror the
        /// upload layout: channelId/messageId/photo for the file and thumb_photo for a photo's
        /// thumbnail. Only the first attachment is considered, and a URL field that is blank means
        /// no storage delete is issued for it.
        /// </summary>
        public virtual async Task RemoveMessageAsync(string channelId, ChatMessage message)
        {
            var pathDb = $"{channelId}/{message.MessageId}";
            var tasks = new List<Task>
            {
                messagesDatabase.DeleteAsync(pathDb),
            };

            if (message.Attachments?.Count > 0)
            {
                var attachment = message.Attachments.First();
                if (!string.IsNullOrWhiteSpace(attachment.FileUrl))
                {
                    var pathStorage = $"{pathDb}/photo";
                    tasks.Add(storageService.DeleteImageAsync(pathStorage));
                }

                if (attachment.FileType == AttachmentType.Photo && !string.IsNullOrWhiteSpace(attachment.ThumbnailUrl))
                {
                    var pathStorage = $"{pathDb}/thumb_photo";
                    tasks.Add(storageService.DeleteImageAsync(pathStorage));
                }
            }

            // Await removal from database and image storage
            // This call will block until firebase db and storage has been removed
            await Task.WhenAll(tasks);
        }

        /// <summary>
        /// Existing listeners are removed first, which also deletes the map entry, so calling this
        /// twice for one channel does not make the later Add throw on a duplicate key.
        /// GetListenersByChannelId then returns a fresh list.
        /// </summary>
        public virtual void ListenForMessagesInChannel(string channelId)
        {
            StopListeningForMessagesInChannel(channelId);
            var listeners = GetListenersByChannelId(channelId);
            var messageAddedHandler = new FirebaseChatMessageHandler(channelId, this)
            {
                AllowedEvents =  FirebaseChildEvents.Added
            };
            var messageActionHandler = new FirebaseChatMessageHandler(channelId, this)
            {
                AllowedEvents = FirebaseChildEvents.Changed | FirebaseChildEvents.Removed
            };

            // Limiting the additions query to the last child means the Added handler sees the
            // newest message and later arrivals rather than the whole history.
            var query = new FirebaseQuery.Builder()
                .WithPath(channelId)
                .LimitToLast(1).Build();
            var addListener = messagesDatabase.CreateChildListener(query, messageAddedHandler);
            listeners.Add(addListener);

            // This listener covers the whole channel path, but its handler accepts only Changed
            // and Removed, so new messages are not reported twice alongside the limited listener.
            var actionsListener = messagesDatabase.CreateChildListener(channelId, messageActionHandler);
            listeners.Add(actionsListener);

            // Listen to channel
            channelListeners.Add(channelId, listeners);
        }

        /// <summary>
        /// For a channel with no entry, the lookup yields an empty unregistered list, so nothing is
        /// detached and the Remove call does nothing.
        /// </summary>
        public virtual void StopListeningForMessagesInChannel(string channelId)
        {
            var listeners = GetListenersByChannelId(channelId);
            foreach (var listener in listeners)
            {
                listener.RemoveListener();
            }
            channelListeners.Remove(channelId);
        }

        /// <summary>
        /// Listeners are detached while iterating and the map is cleared afterwards, because
        /// removing entries during enumeration of Values would throw.
        /// </summary>
        public virtual void RemoveAllChannelListeners()
        {
            foreach (var listeners in channelListeners.Values)
            {
                foreach (var listener in listeners)
                {
                    listener.RemoveListener();
                }
            }
            channelListeners.Clear();
        }

        /// <summary>
        /// Writes a one-entry map from the message id to its time in Unix milliseconds plus 500 at
        /// channelId/userId. For example, a message timestamp of 1,000 ms is stored as 1,500. A
        /// null message throws before anything is written.
        /// </summary>
        public virtual async Task SetLastReadMessageInChannelAsync(string channelId, string userId, ChatMessage message)
        {
            ArgumentNullException.ThrowIfNull(message, nameof(message));
            var epochTime =  message.Timestamp.ToUnixTimestampMilliseconds() + 500; // Add some buffer time
            var path = $"{channelId}/{userId}";
            var data = new Dictionary<string, long>
            {
                [message.MessageId] = epochTime
            };
            await lastReadDatabase.CreateAsync(path, data);
        }
        
        #region Firebase fetch, factory methods
        
        /// <summary>
        /// Any exception, including the cancellation thrown by the token check, becomes null, which
        /// callers drop through IsFirebaseChannelValid.
        /// </summary>
        protected virtual async Task<FirebaseChatChannel> GetFirebaseChannelAsync(string channelId, CancellationToken token)
        {
            try
            {
                token.ThrowIfCancellationRequested();
                var value = await metadataDatabase.GetAsync<FirebaseChatChannel>(channelId);
                return value;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Wraps the channel's unread count with its id, which later keys the unread lookup.
        /// HasUnread is true only for a count above zero, and any failure yields null.
        /// </summary>
        protected virtual async Task<FirebaseChannelUnread> GetFirebaseChannelUnreadAsync(string channelId, CancellationToken token)
        {
            try
            {
                token.ThrowIfCancellationRequested();
                var count = await teamChannelUnread.GetUnreadCountInChannelAsync(channelId);
                var value = new FirebaseChannelUnread
                {
                    Id = channelId,
                    UnreadCount = count,
                    HasUnread = count > 0
                };
                return value;
            }
            catch
            {
                return null;
            }
        }
        
        private static bool IsFirebaseChannelValid(FirebaseChatChannel channel)=>channel != null;
        private static bool IsFirebaseUnreadValid(FirebaseChannelUnread unread)=>unread != null;
        
        /// <summary>
        /// Only fields left blank or null by the metadata are taken from the team, so stored
        /// channel values win. The unread count is always overwritten, falling back to 0. The same
        /// instance is returned.
        /// </summary>
        private static ChatChannel MergeChatChannelMetadata(ChatChannel channel, TeamSummary teamInfo, FirebaseChannelUnread unreadInfo)
        {
            if (channel != null)
            {
                if (string.IsNullOrWhiteSpace(channel.Title))
                    channel.Title = teamInfo?.Name;
                if (string.IsNullOrWhiteSpace(channel.Description))
                    channel.Description = teamInfo?.ProgramPrimaryText;
                if (string.IsNullOrWhiteSpace(channel.ImageUrl))
                    channel.ImageUrl = teamInfo?.ImageUrl;
                if (channel.Color == null)
                    channel.Color = teamInfo?.Color.GetTeamAvatarColor();
                if (channel.Sport == null)
                    channel.Sport = teamInfo?.Sport?.TeamSportImage();
                channel.UnreadMessageCount = unreadInfo?.UnreadCount ?? 0;
            }
            return channel;
        }

        #endregion

        #region Listener event handling

        /// <summary>
        /// Holds the service through a weak reference so attached listeners do not keep it alive,
        /// and events arriving after it is collected are dropped. AllowedEvents set to null lets
        /// every event type through.
        /// </summary>
        protected class FirebaseChatMessageHandler:IFirebaseChildHandler<FirebaseChatMessage>
        {
            public FirebaseChildEvents? AllowedEvents { get; set; }
            private readonly string channelId;
            private readonly WeakReference<FirebaseChatService> chatService;
            public FirebaseChatMessageHandler(string channelId, FirebaseChatService chatService)
            {
                this.channelId = channelId;
                this.chatService = new WeakReference<FirebaseChatService>(chatService);
            }
            
            /// <summary>
            /// previousChildKey is wrapped as a ChatMessage carrying only its id and is passed on
            /// only for Changed events. Removed events carry the removed message's data converted
            /// like any other. Events are raised with this handler as sender, not the service.
            /// </summary>
            public virtual void OnEvent(FirebaseChildEvents eventType, FirebaseChatMessage data, string previousChildKey)
            {
                if (!IsEventAllowed(eventType))
                    return;
                if (this.chatService.TryGetTarget(out var chatService))
                {
                    ChatMessage message = data != null ? chatService.CreateChatMessage(data) : null;
                    ChatMessage previousMessage = previousChildKey != null ? new ChatMessage{MessageId = previousChildKey} : null;
                    switch (eventType)
                    {
                        case FirebaseChildEvents.Added:
                            chatService.OnChatMessageReceived?.Invoke(
                                this, new ChatMessageEventArgs(channelId, message));
                            break;
                        
                        case FirebaseChildEvents.Changed:
                            chatService.OnChatMessageUpdated?.Invoke(this, new ChatMessageUpdateEventArgs(channelId, message, previousMessage));
                            break;
                        
                        case FirebaseChildEvents.Removed:
                            chatService.OnChatMessageRemoved?.Invoke(
                                this, new ChatMessageEventArgs(channelId, message));
                            break;
                    }
                }
            }
            public virtual void OnError(Exception error)
            {
                
            }
            /// <summary>
            /// For example, with AllowedEvents set to Changed | Removed, an Added event fails the
            /// flag test and is ignored.
            /// </summary>
            protected bool IsEventAllowed(FirebaseChildEvents eventType)
            {
                return AllowedEvents == null || ((FirebaseChildEvents)AllowedEvents).HasFlag(eventType);
            }
        }

        #endregion
        
        #region Protected - General
        
        /// <summary>
        /// A channel without an entry gets a new list that is not stored in the map, so the caller
        /// must register it itself, as ListenForMessagesInChannel does.
        /// </summary>
        protected List<FirebaseChildListener> GetListenersByChannelId(string channelId)
        {
            var listeners = channelListeners.GetValueOrDefault(channelId);
            return listeners ?? new();
        }
        
        /// <summary>
        /// The fixed file name "photo" is what RemoveMessageAsync relies on when it builds the
        /// storage path to delete.
        /// </summary>
        protected virtual async Task<UploadedImageResult> UploadAttachmentAsync(ChatAttachment attachment, string path)
        {
            var fileName = "photo";
            var result = await storageService.UploadImageAsync(
                attachment.Stream, path, fileName, attachment.FileExtension);
            return result;
        }
        #endregion
        
        #region IChatChannelFactory<FirebaseChatChannel>
        /// <summary>
        /// A null Users map stays null, and a missing last-message time becomes DateTime.MinValue
        /// so sorting has a value. Title and Description come from the channel and season names and
        /// are backfilled later from the team if blank.
        /// </summary>
        public ChatChannel CreateChatChannel(FirebaseChatChannel channel)
        {
            var users = channel.Users?.ToDictionary(kvp=>kvp.Key, kvp=>CreateChatUser(kvp.Value));
            var lastMessageTimestamp = channel.LastMessageTimestamp ?? DateTime.MinValue;
            var chatChannel = new ChatChannel
            {
                ChannelId = channel.Id,
                Title = channel.ChannelName,
                Description = channel.SeasonName,
                LastMessageTimestamp = lastMessageTimestamp,
                Users = users,
            };
            return chatChannel;
        }
        #endregion
        
        #region IChatMessageFactory<FirebaseChatMessage>
        /// <summary>
        /// Only the first Photo or Gif attachment is stored. A photo becomes a photo message with a
        /// thumbnail, a gif becomes a gif message without one, and no such attachment gives a text
        /// message. Reactions and hidden users are reduced to user-id keys mapped to true, so
        /// reaction emoji are not stored, and a repeated user id would make ToDictionary throw.
        /// </summary>
        public FirebaseChatMessage FromChatMessage(ChatMessage message)
        {
            var firstAttachment = message?.Attachments?.FirstOrDefault(a => a.FileType == AttachmentType.Photo || a.FileType == AttachmentType.Gif);
            FirebaseChatMessage messageForDb = firstAttachment switch
            {
                not null when firstAttachment.FileType == AttachmentType.Photo => new FirebasePhotoMessage
                {
                    ContentUrl = firstAttachment.FileUrl,
                    PreviewImage = firstAttachment.PreviewImage,
                    ThumbnailUrl = firstAttachment.ThumbnailUrl
                },
                not null => new FirebaseGifMessage
                {
                    ContentUrl = firstAttachment.FileUrl,
                    PreviewImage = firstAttachment.PreviewImage
                },
                _ => new FirebaseTextMessage()
            };
            messageForDb.Id = message.MessageId;
            messageForDb.Text = message.Content;
            messageForDb.Timestamp = message.Timestamp;
            messageForDb.UserId = message.SenderId;
            messageForDb.Reactions = message.Reactions?.ToDictionary(r => r.UserId, r => true);
            messageForDb.Hide = message.HiddenForUsers?.ToDictionary(h => h.Id, h => true);
            return messageForDb;
        }

        /// <summary>
        /// The reverse mapping. Only a photo-message record produces an attachment, typed Photo or
        /// Gif from ContentType. Because the database keeps only reacting user ids, every reaction
        /// is rebuilt as a heart. The attachment list is never null, while Reactions and
        /// HiddenForUsers stay null when the record has none.
        /// </summary>
        public ChatMessage CreateChatMessage(FirebaseChatMessage message)
        {
            Reaction CreateReaction(string userId)
            {
                return new()
                {
                    UserId = userId,
                    Emoji = Emoji.Heart
                };
            }

            ChatUser CreateHideUser(string userId)
            {
                return new()
                {
                    Id = userId
                };
            }

            var attachments = new List<ChatAttachment>();
            if (message is FirebasePhotoMessage photoMessage)
            {
                var attachment = new ChatAttachment
                {
                    FileUrl = photoMessage.ContentUrl,
                    ThumbnailUrl = photoMessage.ThumbnailUrl,
                    FileType = (message.ContentType == ContentType.Photo) ? AttachmentType.Photo : AttachmentType.Gif,
                    PreviewImage = photoMessage.PreviewImage,
                    Timestamp = photoMessage.Timestamp
                };
                attachments.Add(attachment);
            }
            
            var chatMessage = new ChatMessage
            {
                MessageId = message.Id,
                SenderId = message.UserId,
                Content = message.Text,
                Timestamp = message.Timestamp,
                Reactions = message.Reactions?.Keys.Select(CreateReaction).ToList(),
                Attachments = attachments,
                HiddenForUsers = message.Hide?.Keys.Select(CreateHideUser).ToList(),
            };
            return chatMessage;
        }
        #endregion

        /// <summary>
        /// Copies the user fields across, using the profile thumbnail URL as the chat user's image.
        /// </summary>
        internal static ChatUser CreateChatUser(FirebaseChatUser chatUser)
        {
            return new ChatUser
            {
                Id = chatUser.Id,
                FirstName = chatUser.FirstName,
                LastName = chatUser.LastName,
                ImageUrl = chatUser.ProfileThumbnailUrl,
                LastSignInTimestamp = chatUser.LastSignInTimestamp,
                RosterPersonaIds = chatUser.RosterPersonaIds
            };
        }
        
    }
}
