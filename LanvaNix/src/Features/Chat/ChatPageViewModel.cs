/*
 * Drives a chat page for one team channel, with the Channel set from the "ChannelViewItem"
 * navigation parameter. LoadPageAsync fetches the user's persona and the team, shows an
 * unauthorized view if the user is not on the team roster, and otherwise loads notification
 * settings and the first page of messages before subscribing to live channel updates. Chats holds
 * the newest message at index 0: live messages are inserted there and older pages are appended at
 * the end. Service events add, replace or remove rows by message id. Commands send, react to,
 * hide, delete and copy messages, attach a photo, or add the user to the roster.
 */
using System.Collections.Specialized;
using System.Windows.Input;
using AsyncAwaitBestPractices;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.Data.XtraReports.Native;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.Extensions;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.Chat.Models;
using LanvaNix.Features.Roster;
using LanvaNix.Library.Maui;
using LanvaNix.Platforms.Helper;
using LanvaNix.Platforms.Views;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Ads;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Services.Platforms;
using LanvaNix.Services.RateApp;
using LanvaNix.Services.Settings;

namespace LanvaNix.Features.Chat;

[QueryProperty(nameof(Channel), "ChannelViewItem")]
public partial class ChatPageViewModel : BaseViewModel, IAdManager
{
  /// <summary>
  /// Number of messages requested per page from the chat service; later pages lose one entry (see
  /// LoadChatMessagesAsync).
  /// </summary>
  private const int PageSize = 20;
  [ObservableProperty]
  private ChannelViewItem? channel;
  [ObservableProperty]
  private Persona? userPersona;
  [ObservableProperty]
  private ObservableRangeCollection<ViewItem> chats = new();
  [ObservableProperty]
  private string unsentMessage;
  [ObservableProperty]
  private Image unsentImage = new();
  [ObservableProperty]
  private MessageViewItem selectedMessage;
  [ObservableProperty]
  private bool showScrollIndicator;
  [ObservableProperty]
  private int unreadCountMessages;
  [ObservableProperty]
  private bool showEmptyListView;
  [ObservableProperty]
  private bool showUnAuthorizedView;
  [ObservableProperty]
  private bool useSafeArea;
  [ObservableProperty]
  private string unAuthorizedViewTitle;
  [ObservableProperty]
  private bool isLoadingItems;
  [ObservableProperty]
  private BaseAdViewItem? adsViewItem;
  /// <summary>
  /// Team that owns the channel; it is fetched with the channel id, and null is treated as
  /// unauthorized.
  /// </summary>
  protected TSTeam team;
  /// <summary>
  /// Continuation token from the last page fetch; null means the next fetch starts at the first
  /// page, which also stops the first entry from being dropped.
  /// </summary>
  protected string? oldestMessageId;
  /// <summary>
  /// Photo picked by SelectPhoto that waits to be attached by SendMessage; cleared by ClearMessage
  /// and CancelSelectedImage.
  /// </summary>
  protected FileResult? selectedFile;
  /// <summary>
  /// Live messages held back while the scroll indicator is shown; ProcessPendingMessages moves them
  /// into Chats.
  /// </summary>
  protected readonly List<MessageViewItem> pendingMessages = new();
  /// <summary>
  /// Null until the persona is loaded, so IsCurrentUser and new messages use a null id before then.
  /// </summary>
  protected string CurrentUserId => UserPersona?.User?.Uuid;
  /// <summary>
  /// Requires Channel to be set before any load, event or dispose path runs, because a null Channel
  /// throws here.
  /// </summary>
  protected string ChannelId => Channel.Value.ChannelId;
  public int ChatCount => Chats?.Count ?? 0;
  public IChatViewManager? ViewManager { get; set; }
  protected TeamService TeamService { get; }
  protected TeamSettingsService SettingsService { get; }
  protected AuthenticationService AuthService { get; }
  protected RosterService RosterService { get; }
  protected IChatService ChatService { get; }
  protected IChatDraftService DraftService { get; }
  protected TeamChannelUnreadService UnreadService { get; }
  [ObservableProperty] private bool notificationsEnabled = true;
  protected TeamNotificationSettings? channelSettings;

  /// <summary>
  /// Queues a server update only once settings are loaded and the value really differs, so the
  /// assignment in LoadChannelSettingsAsync, which copies the stored value, queues nothing.
  /// </summary>
  partial void OnNotificationsEnabledChanged(bool value)
  {
    if (channelSettings != null && channelSettings.Chat != value)
    {
      channelSettings.SetChatNotificationsEnabled(value);
      SettingsService.QueueNotificationSettingUpdate(ChannelId, channelSettings);
    }
  }

  /// <summary>
  /// Every service argument is required and null throws at once. The collection handler is attached
  /// here so that the empty-list flag follows every change to Chats.
  /// </summary>
  public ChatPageViewModel(TeamService teamService, TeamSettingsService settingsService, AuthenticationService authService, RosterService rosterService, IChatService chatService, IChatDraftService draftService, TeamChannelUnreadService unreadService)
  {
    TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
    SettingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
    AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
    RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
    ChatService = chatService ?? throw new ArgumentNullException(nameof(chatService));
    DraftService = draftService ?? throw new ArgumentNullException(nameof(draftService));
    UnreadService = unreadService ?? throw new ArgumentNullException(nameof(unreadService));
    Chats.CollectionChanged += ChatsCollectionChanged;
    // The ad item starts in its loading state, with this view model as its ad manager so that ad
    // callbacks reach DidFailToReceiveAd.
    AdsViewItem = new BaseAdViewItem { EventCategory = EventCategory.Chat, AdManager = this, IsLoading = true };
  }

  /// <summary>
  /// Undoes the subscriptions made in the constructor and LoadPageAsync and drops the view manager
  /// so no further view calls are made.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    Chats.CollectionChanged -= ChatsCollectionChanged;
    ChatService.StopListeningForMessagesInChannel(ChannelId);
    ViewManager = null;
    base.Dispose(disposing);
  }

  public override void OnPageLoaded()
  {
    base.OnPageLoaded();
    LoadChatDraftIfAvailable();
  }

  public override void OnPageAppearing()
  {
    base.OnPageAppearing();
    RegisterChatEvents();
  }

  /// <summary>
  /// Live updates stop while the page is hidden, and the typed text is stored as a draft that
  /// LoadChatDraftIfAvailable restores on the next load.
  /// </summary>
  public override void OnPageDisappearing()
  {
    base.OnPageDisappearing();
    UnregisterChatEvents();
    ChatService.StopListeningForMessagesInChannel(ChannelId);
    DraftService.SaveMessageDraft(ChannelId, UnsentMessage);
  }

  /// <summary>
  /// A forced load clears the persona, team, token and rows so that each one is fetched again from
  /// the first page; otherwise values already loaded are reused.
  /// </summary>
  protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
  {
    if (loadArgs.ForceDataLoad)
    {
      UserPersona = null;
      team = null;
      oldestMessageId = null;
      Chats?.Clear();
    }

    if (UserPersona == null)
    {
      var persona = await AuthService.GetUserSelfPersonaAsync();
      UserPersona = persona;
    }

    if (team == null)
    {
      team = await TeamService.GetTeamByIdAsync(ChannelId);
    }

    // No need to get updated messages if the user is not authorized
    if (IsUnAuthorizedUser())
    {
      return;
    }

    // Settings and the first page load at the same time; the sponsor check and load-more enabling
    // wait for both to finish.
    await Task.WhenAll(
      LoadChannelSettingsAsync(),
      LoadChatMessagesAsync()
    );
    CheckSponsorsAdsConfig();

    // Only call ListenForMessagesInChannel if the page is fully loaded, and not coming from a background state.
    if (!PageWasLoaded)
    {
      ChatService.ListenForMessagesInChannel(ChannelId);
    }

    ViewManager?.SetLoadMoreEnabled(true);
  }

  /// <summary>
  /// Besides answering, this switches the page between the unauthorized view and the chat editor
  /// and sets the safe-area flag to match, so each call updates the UI.
  /// </summary>
  protected virtual bool IsUnAuthorizedUser()
  {
    var isUnAuthorized = team == null || !team.IsRostered();
    if (isUnAuthorized)
    {
      // Greets the user by first name when the persona is known, otherwise with a generic title.
      UnAuthorizedViewTitle = UserPersona != null ? $"Hey {UserPersona.FirstName}!" : "Hello!";
      ViewManager?.ShouldShowChatEditorGridRow(false);
      UseSafeArea = false;
      ShowUnAuthorizedView = true;
    }
    else
    {
      ShowUnAuthorizedView = false;
      ViewManager?.ShouldShowChatEditorGridRow(true);
      UseSafeArea = true;
    }
    return isUnAuthorized;
  }

  public virtual void LoadChatMessages()
  {
    LoadChatMessagesAsync().SafeFireAndForget();
  }

  public virtual void ReloadChatMessages()
  {
    // Reloads through the base page logic without forcing, so existing state is kept unless it was
    // already marked for reload.
    ReloadPage(default, false);
  }

  protected virtual void CheckSponsorsAdsConfig()
  {
    // The sponsor section is hidden if either the app-wide ads flag or the sponsor ads flag is
    // off.
    if (!RemoteConfig.AppAdsEnabled || !RemoteConfig.AppSponsorAdsEnabled)
    {
      ViewManager?.HideSponsorAdSection();
    }
  }

  /// <summary>
  /// Runs on a background task and is not awaited, so the draft can arrive after the page has
  /// shown; failures are not observed here.
  /// </summary>
  protected virtual void LoadChatDraftIfAvailable()
  {
    _ = Task.Run(async () =>
    {
      UnsentMessage = await DraftService.GetMessageDraftAsync(ChannelId);
    }).ConfigureAwait(false);
  }

  /// <summary>
  /// Fetches one page after oldestMessageId, reverses its order, removes hidden messages, builds
  /// rows and appends them to the end of Chats, then saves the new continuation token.
  /// </summary>
  protected virtual async Task LoadChatMessagesAsync()
  {
    try
    {
      var messages = await ChatService.GetChatMessagesByIdAsync(ChannelId, PageSize, oldestMessageId);
      if (messages != null)
      {
        var messagesPaginatedList = messages.Items?.Reverse().ToList() ?? new List<ChatMessage>();

        // Only later pages lose their first entry after the reversal, so with a full page of 20
        // the first fetch adds up to 20 rows and each later fetch adds up to 19.
        if (oldestMessageId != null && messagesPaginatedList.Count > 0)
        {
          messagesPaginatedList.RemoveAt(0);
        }

        var newItems = messagesPaginatedList?
          .Where(m => !IsHiddenMessage(m))
          .Select(CreateMessageViewItem)
          .ToList<ViewItem>() ?? new List<ViewItem>();

        Chats.AddRange(newItems);
        // Called directly because nothing may be raised when the page is empty, so the empty-list
        // flag is still correct after a first load that returns no messages.
        ChatsCollectionChanged(this, null);
      }
      oldestMessageId = messages?.ContinuationToken;
    }
    catch (Exception ex)
    {
      // Load errors are reported and swallowed; the finally block still clears the loading flag on
      // the main thread.
      ex.ReportNonFatalException();
    }
    finally
    {
      MainThread.BeginInvokeOnMainThread(() =>
      {
        IsLoadingItems = false;
      });
    }
  }

  protected virtual void ChatsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
  {
    ShowEmptyListView = ChatCount == 0;
  }

  /// <summary>
  /// Looks up the sender among the channel participants by SenderId. An unknown sender gives a null
  /// name and initials, and only the first attachment's URL becomes the thumbnail.
  /// </summary>
  protected virtual MessageViewItem CreateMessageViewItem(ChatMessage message)
  {
    var reactionsViewItem = new ReactionsViewItem { Value = message?.Reactions };

    var sendDateTime = message.Timestamp.ToLocalTime();
    var participant = Channel?.Participants?.FirstOrDefault(x => x.Id == message.SenderId);
    string? imageUrl = null;
    if (message.Attachments?.Count > 0)
    {
      imageUrl = message.Attachments.First().FileUrl;
    }

    var messageMessageViewItem = new MessageViewItem
    {
      Value = message,
      Avatar = new Avatar { Size = 36, AvatarColor = ColorUtil.GetColorFromResource("PrimaryLight"), PlaceholderLetters = participant?.FullName?.GetInitials(), ImageUrl = participant?.ImageUrl },
      Reactions = reactionsViewItem,
      TimeSent = DateTimeExtensions.FormatDateTimeForChat(sendDateTime),
      AvatarColor = ColorUtil.GetColorFromResource("PrimaryLight"),
      SenderName = participant?.FullName,
      AvatarPlaceholderLetters = participant?.FullName?.GetInitials(),
      IsMyMessage = IsCurrentUser(message?.SenderId),
      Thumbnail = imageUrl,
      Spans = LabelLinksUtil.ExtractSubstringsAndLinks(message?.Content ?? string.Empty),
      ShowOptionsAction = ShowMessageOption,
      ShowAttachedImageAction = ShowMessageImage
    };

    return messageMessageViewItem;
  }

  /// <summary>
  /// Hides the keyboard, then opens the media viewer only when the message has an image, offering a
  /// Save option and a title built from the sender name.
  /// </summary>
  protected virtual void ShowMessageImage(MessageViewItem item)
  {
    KeyboardHelper.HideKeyboard();

    if (!string.IsNullOrEmpty(item?.Thumbnail))
    {
      var mediaViewItem = new MediaViewItem
      {
        MediaId = item?.Value?.MessageId,
        MediaSource = item.Thumbnail,
        MediaThumbnail = item.Thumbnail,
        MediaOptions = new List<MediaOptions> { MediaOptions.Save },
        MediaTitle = string.Format(AppRes.PostedBy, item.SenderName),
        MediaSubtitle = item.TimeSent
      };

      Navigation.NavigateTo(Routes.Instance.ViewMediaPageRoute, ViewMediaQueryProperty.Create(mediaViewItem), true);
    }
  }

  protected virtual void ShowMessageOption(MessageViewItem item)
  {
    ViewManager?.ShowMessageOptions(item);
  }

  protected virtual void ClearMessage()
  {
    selectedFile = null;
    UnsentMessage = string.Empty;
    UnsentImage = new Image();
  }

  protected virtual void ClearUnreadMessageIndicator()
  {
    ShowScrollIndicator = false;
    UnreadCountMessages = 0;
  }

  /// <summary>
  /// Inserts each buffered message at index 0 in list order, so the last one buffered ends up on
  /// top as the newest.
  /// </summary>
  public virtual void ProcessPendingMessages()
  {
    if (pendingMessages.Count > 0)
    {
      MainThread.BeginInvokeOnMainThread(() =>
      {
        foreach (var message in pendingMessages)
        {
          Chats.Insert(0, message);
        }
      });
      pendingMessages.Clear();
    }
  }

  /// <summary>
  /// Adds the user to the team's first roster as staff. For example, a persona with a first name
  /// and no last name gives a name with the trailing space trimmed.
  /// </summary>
  [RelayCommand]
  protected virtual async Task AddCurrentUserToRoster()
  {
    try
    {
      var rostering = new RosterPersona
      {
        RosterId = team?.Rosters?.FirstOrDefault()?.Id ?? string.Empty,
        RosterRole = AppRes.Staff.ToLower(),
        Name = $"{UserPersona?.FirstName ?? string.Empty} {UserPersona?.LastName ?? string.Empty}".Trim(),
        PersonaId = UserPersona?.Id ?? 0
      };

      await ExecuteTaskWithLoadingAsync(async () =>
      {
        await RosterService.AddRosteredPersonaAsync(rostering);

        if (team != null)
        {
          // The team is fetched again with the extra flag set to true, and both messages carry the
          // new team so that roster and team-list screens can refresh.
          team = await TeamService.GetTeamByIdAsync(team.Id, true);
          WeakReferenceMessenger.Default.Send(new TeamRosterForceUpdateMessage(true));
          WeakReferenceMessenger.Default.Send(new TeamListUpdateItemMessage(team));
        }
      });

      // Marking the page as needing a load makes the reload fetch the team again, which hides the
      // unauthorized view once the user is rostered.
      SetNeedsPageLoad();
      ReloadPage();
    }
    catch (Exception e)
    {
      HandleError(e);
    }
  }

  [RelayCommand]
  protected virtual void LoadMoreItems()
  {
    LoadChatMessages();
  }

  /// <summary>
  /// Toggles the current user's reaction. With none, a heart is added; otherwise the user's first
  /// reaction is removed, whatever its emoji. The local message is changed before the server
  /// update.
  /// </summary>
  [RelayCommand]
  private async Task ToggleReaction()
  {
    if (SelectedMessage != null)
    {
      var message = SelectedMessage.Value;
      var reaction = message.Reactions?.FirstOrDefault(x => IsCurrentUser(x.UserId));

      message.Reactions ??= new List<Reaction>();

      if (reaction == null)
      {
        message.Reactions.Add(new Reaction
        {
          Emoji = Emoji.Heart,
          UserId = CurrentUserId,
          MessageId = message.MessageId,
          Timestamp = DateTime.Now
        });
      }
      else
      {
        message.Reactions.Remove(reaction);
      }

      try
      {
        await ChatService.UpdateMessageAsync(ChannelId, message);
        ViewManager?.CloseChatEditView();
      }
      catch (Exception ex)
      {
        HandleError(ex);
      }
    }
  }

  [RelayCommand]
  protected virtual void EditMessage()
  {
  }

  /// <summary>
  /// A new command object is built on every read of this property.
  /// </summary>
  public ICommand CopyMessageToClipboardCommand => new AsyncRelayCommand(CopyMessageToClipboardAsync);

  private async Task CopyMessageToClipboardAsync()
  {
    await Clipboard.SetTextAsync(SelectedMessage.Content);

    await Toast.Make(AppRes.CopiedToClipboard).Show();
  }

  public ICommand HideCommentCommand => new AsyncRelayCommand(HideComment);

  /// <summary>
  /// Adds the current user to HiddenForUsers only once, then saves the message; the update event
  /// that follows removes the row, because IsHiddenMessage is then true.
  /// </summary>
  private async Task HideComment()
  {
    if (SelectedMessage?.Value != null)
    {
      var message = SelectedMessage.Value;
      message.HiddenForUsers ??= new List<ChatUser>();
      if (SelectedMessage.Value.HiddenForUsers.All(u => u.Id != CurrentUserId))
      {
        SelectedMessage.Value.HiddenForUsers.Add(new ChatUser { Id = CurrentUserId });
      }

      ViewManager?.CloseChatEditView();

      await ExecuteTaskWithLoadingAsync(async () =>
      {
        await ChatService.UpdateMessageAsync(ChannelId, SelectedMessage.Value);
      });
    }
  }

  public ICommand DeleteCommentCommand => new AsyncRelayCommand(DeleteComment);

  /// <summary>
  /// The edit view closes whether or not the user confirms; on confirmation the removal event from
  /// the service drops the row.
  /// </summary>
  private async Task DeleteComment()
  {
    var result = await Alerts.DisplayActionAlertAsync(AppRes.DeleteMessage, AppRes.ItCannotBeUndone,
      AppRes.Delete, AppRes.Cancel);
    ViewManager?.CloseChatEditView();
    if (result)
    {
      await ExecuteTaskWithLoadingAsync(async () =>
      {
        await ChatService.RemoveMessageAsync(ChannelId, SelectedMessage.Value);
      });
    }
  }

  public ICommand SendMessageCommand => new RelayCommand(SendMessage);

  /// <summary>
  /// Builds a message from the trimmed text and returns without doing anything if it is empty and
  /// no photo is selected. Otherwise the upload runs under the loading indicator.
  /// </summary>
  private void SendMessage()
  {
    var messageContent = UnsentMessage?.Trim() ?? string.Empty;
    var newMessage = new ChatMessage
    {
      Timestamp = DateTime.Now,
      Content = messageContent,
      ChannelId = ChannelId,
      SenderId = CurrentUserId
    };

    if (newMessage.IsEmptyMessage() && selectedFile == null)
    {
      return;
    }

    // Sets a 60-second temporary timeout on the progress indicator before the photo work begins.
    ProgressIndicator.Instance.TemporaryTimeoutPeriod = TimeSpan.FromSeconds(60);
    ExecuteTaskWithLoading(async () =>
    {
      if (selectedFile != null)
      {
        try
        {
          // The photo stream is compressed before it is attached; if opening or compressing
          // throws, the message goes on without the attachment.
          var stream = await selectedFile.OpenReadAsync();
          // Compress and resize the image
          stream = await ImageCompressorV2.CompressImageAsync(stream!);

          newMessage.Attachments ??= new List<ChatAttachment>();

          newMessage.Attachments.Add(new ChatAttachment
          {
            FileExtension = selectedFile.ContentType,
            Stream = stream
          });
        }
        catch (Exception ex)
        {
          //Image could not be compressed, do not stop the message
        }
      }

      // Emptiness is checked again after the attachment step, so the message is sent only when
      // IsEmptyMessage is false at this point.
      if (!newMessage.IsEmptyMessage())
      {
        await ChatService.AddMessageAsync(ChannelId, newMessage);
        DraftService.DeleteMessageDraft(ChannelId);

        //Ensure posting ChatMessages are viewed in the order they are sent
        MainThread.BeginInvokeOnMainThread(() =>
        {
          ClearMessage();
          ClearUnreadMessageIndicator();
          ViewManager?.ScrollToBottom();
        });

        // Each sent message counts toward the app-review criterion named here.
        ReviewApp.Instance.TryIncrementCriteriaCount("ChatMessageSent");
      }
    });
  }

  [RelayCommand]
  protected virtual void CancelSelectedImage()
  {
    UnsentImage = new Image();
    selectedFile = null;
  }

  [RelayCommand]
  protected virtual async Task SelectPhoto()
  {
    try
    {
      // iOS waits 100 ms before the media picker opens.
      if (DeviceInfo.Platform.Equals(DevicePlatform.iOS))
      {
        await Task.Delay(100);
      }

      selectedFile = await MediaSelectionUtil.GetSelectedMediaFileResultAsync();
      if (selectedFile != null)
      {
        var stream = await selectedFile.OpenReadAsync();
        // The preview keeps the opened stream and hands it to the image source through the
        // factory.
        UnsentImage = new Image
        {
          Source = ImageSource.FromStream(() => stream)
        };
      }
    }
    catch (Exception ex)
    {
      HandleError(ex);
    }
  }

  [RelayCommand]
  protected virtual void NavigateBack()
  {
    Navigation.NavigateBack();
  }

  [RelayCommand]
  protected virtual void NavigateToSettings()
  {
    ViewManager?.NavigateToSettings(Channel);
  }

  /// <summary>
  /// Moves buffered messages into the list, clears the unread count and scrolls to the newest
  /// message.
  /// </summary>
  [RelayCommand]
  protected virtual void ShowUnreadNewMessage()
  {
    ProcessPendingMessages();
    ClearUnreadMessageIndicator();
    ViewManager?.ScrollToBottom();
  }

  /// <summary>
  /// Subscribed when the page appears and unsubscribed when it disappears, so the three handlers
  /// run only while the page is visible.
  /// </summary>
  public virtual void RegisterChatEvents()
  {
    ChatService.OnChatMessageReceived += ChatServiceOnChatMessageReceived;
    ChatService.OnChatMessageUpdated += ChatServiceOnChatMessageUpdated;
    ChatService.OnChatMessageRemoved += ChatServiceOnChatMessageRemoved;
  }

  public virtual void UnregisterChatEvents()
  {
    ChatService.OnChatMessageReceived -= ChatServiceOnChatMessageReceived;
    ChatService.OnChatMessageUpdated -= ChatServiceOnChatMessageUpdated;
    ChatService.OnChatMessageRemoved -= ChatServiceOnChatMessageRemoved;
  }

  /// <summary>
  /// Skips messages already in the list, the message whose id equals the current continuation
  /// token, and messages hidden for this user. Others are shown at once, or buffered with an unread
  /// count while the scroll indicator is up.
  /// </summary>
  protected virtual void ChatServiceOnChatMessageReceived(object? sender, ChatMessageEventArgs e)
  {
    if (!IsValidChatMessage(e.ChannelId, e.Message)) return;

    var isRepeatedMessage =
      Chats.Any(x => x is MessageViewItem message && message.Value?.MessageId == e.Message?.MessageId);
    var isMessageFirstLoaded = oldestMessageId == e.Message?.MessageId;
    var isHiddenMessage = IsHiddenMessage(e.Message);

    if (!isRepeatedMessage && !isMessageFirstLoaded && !isHiddenMessage)
    {
      var newMessage = CreateMessageViewItem(e.Message);

      if (!ShowScrollIndicator)
      {
        MainThread.BeginInvokeOnMainThread(() =>
        {
          Chats.Insert(0, newMessage);
          ViewManager?.ScrollToBottom();
        });
      }
      else
      {
        // Add the new message to the collection but indicate visually that we received new messages
        pendingMessages.Add(newMessage);
        UnreadCountMessages++;
      }
    }

    // Runs for every valid message, including skipped ones: the channel's unread count is cleared
    // and the message is recorded as the user's last read, with errors reported.
    _ = Task.Run(async () =>
    {
      try
      {
        //If the current user received chat message, then clear the unread indicator
        UnreadService.ClearUnreadCount(ChannelId);
        UnreadService.RaiseUnreadCountChangedIfNeeded();

        await ChatService.SetLastReadMessageInChannelAsync(ChannelId, CurrentUserId, e.Message);
      }
      catch (Exception exception)
      {
        exception.ReportNonFatalException();
      }
    });
  }

  /// <summary>
  /// Replaces the matching row with a new one built from the new message, or removes it if the
  /// message is now hidden for this user; messages not in the list are ignored.
  /// </summary>
  protected virtual void ChatServiceOnChatMessageUpdated(object? sender, ChatMessageUpdateEventArgs e)
  {
    if (!IsValidChatMessage(e.ChannelId, e.NewMessage)) return;

    var messageViewItem = MessageViewItemById(e.NewMessage.MessageId);

    if (messageViewItem != null)
    {
      var index = Chats.IndexOf(messageViewItem);

      if (IsHiddenMessage(e.NewMessage))
      {
        MainThread.BeginInvokeOnMainThread(() => Chats.RemoveAt(index));
        return;
      }

      messageViewItem = CreateMessageViewItem(e.NewMessage);

      MainThread.BeginInvokeOnMainThread(() => Chats[index] = messageViewItem);
    }
  }

  protected virtual void ChatServiceOnChatMessageRemoved(object? sender, ChatMessageEventArgs e)
  {
    if (!IsValidChatMessage(e.ChannelId, e.Message)) return;

    var messageViewItem = MessageViewItemById(e.Message.MessageId);

    if (messageViewItem != null)
    {
      MainThread.BeginInvokeOnMainThread(() => Chats.Remove(messageViewItem));
    }
  }

  /// <summary>
  /// Events count only for this channel and with a message present; an empty channel id never
  /// matches.
  /// </summary>
  private bool IsValidChatMessage(string channelId, ChatMessage? message)
  {
    return !string.IsNullOrEmpty(channelId) && channelId.Equals(ChannelId) && message != null;
  }

  private MessageViewItem? MessageViewItemById(string messageId)
  {
    return Chats.FirstOrDefault(x => x is MessageViewItem message && message.Value?.MessageId == messageId) as MessageViewItem;
  }

  /// <summary>
  /// Compares ids with EqualsIgnoreCase, so ids that differ only in letter case still match the
  /// current user.
  /// </summary>
  public virtual bool IsCurrentUser(string? userId)
  {
    return CurrentUserId.EqualsIgnoreCase(userId);
  }

  protected virtual bool IsHiddenMessage(ChatMessage? message) => message?.HiddenForUsers?.Any(x => IsCurrentUser(x.Id)) ?? false;

  public virtual bool DidCurrentUserReactTo(MessageViewItem? message)
  {
    return message?.Value?.Reactions?.Any(x => IsCurrentUser(x.UserId)) ?? false;
  }

  /// <summary>
  /// False until the team is loaded or when it has no permissions.
  /// </summary>
  public virtual bool IsTeamAdmin => team?.TeamPermissions?.HasFullAccess ?? false;

  public void DidFailToReceiveAd()
  {
    ViewManager?.HideSponsorAdSection();
  }

  public void DidReceiveAd(AdViewItem viewItem)
  {
  }

  /// <summary>
  /// One link opens at once. With several, a sheet lists them by domain, and any domain that occurs
  /// more than once is shown by path instead. For example, two links on one domain and one on
  /// another show two paths and one domain.
  /// </summary>
  protected virtual void TryOpenHyperlinks(MessageViewItem item)
  {
    KeyboardHelper.HideKeyboard();

    if (item is { HasUrl: true })
    {
      var urls = item.Spans?.Where(x => x.IsUrl).Select(x => x.Value)?.ToList() ?? new List<string>();
      if (urls.Count == 1)
      {
        OpenHyperlink(urls[0]);
      }
      else if (urls.Count > 1)
      {
        _ = Task.Run(async () =>
        {
          var formattedUrls = urls.Select(url => url.GetDomainFromUrl()).ToList();

          foreach (var index in formattedUrls.Select((value, index) => new { value, index }).GroupBy(pair => pair.value).Where(group => group.Count() > 1).SelectMany(group => group.Select(pair => pair.index)).ToList())
            formattedUrls[index] = urls[index].GetPathFromUrl();

          var result = await Alerts.DisplayActionSheetAsync(AppRes.Links, AppRes.Cancel, null, formattedUrls.ToArray());

          if (result != null && result != AppRes.Cancel)
          {
            // Maps the chosen label back to the first URL that contains it.
            var url = urls.FirstOrDefault(x => x.Contains(result));
            OpenHyperlink(url);
          }
        });
      }
    }
  }

  /// <summary>
  /// Adds a scheme if the link has none, then opens it in the platform web view on the main thread.
  /// </summary>
  protected virtual void OpenHyperlink(string? url)
  {
    MainThread.BeginInvokeOnMainThread(() =>
    {
      CommonPlatformsUtil.TryOpenInPlatformWebview(LabelLinksUtil.EnsureUrlScheme(url));
    });
  }

  /// <summary>
  /// Stores the settings before copying their chat flag, so the change handler sees equal values
  /// and queues nothing.
  /// </summary>
  protected virtual async Task LoadChannelSettingsAsync()
  {
    channelSettings = await SettingsService.GetNotificationSettingsAsync(ChannelId);
    if (channelSettings != null)
    {
      NotificationsEnabled = channelSettings.Chat;
    }
  }

  public record UrlAuthorityRecord(string Url, string Authority);
}
