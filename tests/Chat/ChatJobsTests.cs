using Xunit;
using Akavache;
using LanvaNix.Extensions;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Application;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Settings;
using LanvaNix.Tests.Services;

namespace LanvaNix.Tests.Chat;

[Collection("backend")]
public class ChatJobsTests(BackendFixture backend) : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("h12-chat").FullName;

    /// <summary>The app's authentication service, signed in to a new account on the backend stand-in.</summary>
    private async Task<AuthenticationService> SignedInAsync()
    {
        AuthenticationService auth = null;
        T Client<T>(string host) => Refit.RestService.For<T>(new HttpClient(new OAuthMessageHandler(new HttpClientHandler(), () => auth)) { BaseAddress = new Uri($"{backend.Url}/{host}/") });
        var oauth = new OAuthRefitProviderService(Client<IOAuthRefitService>("user.evviria.com"), Client<IOAuthUserRefitService>("user.evviria.com"));
        auth = new(new FileBlobCache(Path.Combine(folder, "local.json")), new FileBlobCache(Path.Combine(folder, "secure.json")),
            oauth, new SEUserPersonaRefitProviderService(Client<ISEUserPersonaRefitService>("api.evviria.com")), new StateManager());
        var (email, _) = await backend.NewUserAsync(oauth);
        await auth.AuthenticateUserAsync(email, "secret123");
        return auth;
    }

    private T Client<T>(AuthenticationService auth, string host) =>
        Refit.RestService.For<T>(new HttpClient(new OAuthMessageHandler(new HttpClientHandler(), () => auth)) { BaseAddress = new Uri($"{backend.Url}/{host}/") });

    private TeamService NewTeamService(AuthenticationService auth)
    {
        T Client<T>(string host) => this.Client<T>(auth, host);
        return new TeamService(new SETeamsRefitProviderService(Client<ISETeamsRefitService>("api.evviria.com")), new FileBlobCache(Path.Combine(folder, "teams.json")), auth,
            new TeamServiceSERefitProviderService(Client<ITeamServiceSERefitService>("team-service.lanvanix.com")), new TeamPermissionService(auth));
    }

    /// <summary>The app's chat service over the database and storage stand-ins, for the signed-in user.</summary>
    private FirebaseChatService NewChatService(AuthenticationService auth) =>
        new(new TeamCacheService(auth, NewTeamService(auth), new FileBlobCache(Path.Combine(folder, "cache.json"))), new TeamChannelUnreadService(auth), new FirebaseStorageService(new FirebaseAuthImpl()));

    /// <summary>The settings service with the user's settings repository (the app's factory needs the running app).</summary>
    private sealed class DeviceTeamSettingsService : TeamSettingsService
    {
        public DeviceTeamSettingsService(TeamService teams, AuthenticationService auth, string userId) : base(Microsoft.Maui.Storage.Preferences.Default, teams, auth) =>
            notificationsRepository = new TeamNotificationsRepository(userId, "device-1");
    }

    [Fact]
    public async Task A_team_is_muted_and_unmuted_in_the_settings_store()
    {
        var auth = await SignedInAsync();
        var me = (await auth.GetAuthenticatedUserAsync()).Uuid;
        var settings = new DeviceTeamSettingsService(NewTeamService(auth), auth, me);
        var team = new TeamNotificationSettings { Id = "team-9", Notifications = true, Reminders = true, Media = true, Chat = true };

        await settings.SetTeamNotificationsEnabledAsync([team], false);
        Assert.True((await settings.GetNotificationSettingsAsync("team-9")).GetNotificationsDisabled());
        await settings.SetTeamNotificationsEnabledAsync([team], true);
        Assert.False((await settings.GetNotificationSettingsAsync("team-9")).GetNotificationsDisabled());
    }

    [Fact]
    public async Task The_chat_page_loads_the_channel_and_sends_a_trimmed_text()
    {
        var (_, auth) = await App.AppFixture.SignInAsync(backend);
        var team = await App.AppFixture.NewTeamAsync(backend, new LanvaNix.Services.Model.TSTeam { Name = "Lions", Sport = "soccer" });
        await PostAsync(team.Id, "coach", "welcome");
        var channel = Assert.Single(await App.AppFixture.Get<IChatService>(backend).GetChatChannelsByUserAsync((await auth.GetAuthenticatedUserAsync()).Uuid, CancellationToken.None));
        var chatPage = await App.AppFixture.OnMainAsync(() => Task.FromResult(App.AppFixture.Get<LanvaNix.Features.Chat.ChatPage>(backend)));
        var chat = (LanvaNix.Features.Chat.ChatPageViewModel)chatPage.BindingContext;
        chat.Channel = new LanvaNix.Features.Chat.ChannelViewItem { Value = channel };
        string[] Shown() => chat.Chats.OfType<LanvaNix.Features.Chat.Models.MessageViewItem>().Select(m => m.Content).ToArray();

        await App.AppFixture.OnMainAsync(() => { chat.OnPageAppearing(); return Task.FromResult(0); });
        await SolviTro.SolviTroServerFixture.Eventually(() => Shown().Contains("welcome"), 10);
        chat.UnsentMessage = "  see you at 5 ";
        await App.AppFixture.OnMainAsync(() => { chat.SendMessageCommand.Execute(null); return Task.FromResult(0); });

        await SolviTro.SolviTroServerFixture.Eventually(() => Shown().Contains("see you at 5"), 10);
        Assert.False(chat.ShowUnAuthorizedView);
        // The message is a row of the page (its message cell), with its text.
        var message = chat.Chats.OfType<LanvaNix.Features.Chat.Models.MessageViewItem>().Single(m => m.Content == "see you at 5");
        var texts = await App.AppFixture.OnMainAsync(() => Task.FromResult(App.AppFixture.RowView(chatPage, "ChatTemplateSelector", message).GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text).ToArray()));
        Assert.Contains("see you at 5", texts);
        Assert.Equal(["welcome", "see you at 5"], (await App.AppFixture.Get<IChatService>(backend).GetChatMessagesByIdAsync(team.Id, 10)).Items.Select(m => m.Content));
    }

    /// <summary>The home's chat tab, shown, once its list has loaded.</summary>
    private static async Task<(LanvaNix.Features.Chat.ChatListPage page, LanvaNix.Features.Chat.ChatListViewModel list)> ChatListAsync()
    {
        await App.AppFixture.OnMainAsync(async () => { await Shell.Current.GoToAsync("//home/chats"); return 0; });
        var page = (LanvaNix.Features.Chat.ChatListPage)await App.AppFixture.WaitForPageAsync(p => p is LanvaNix.Features.Chat.ChatListPage);
        var list = (LanvaNix.Features.Chat.ChatListViewModel)page.BindingContext;
        await SolviTro.SolviTroServerFixture.Eventually(() => list.Items.Count > 0, 10);
        return (page, list);
    }

    /// <summary>Long-presses the channel's row (as the list's template makes it) and answers the options sheet; gives the options offered.</summary>
    private static async Task<string[]> ChannelOptionAsync(LanvaNix.Features.Chat.ChatListPage page, LanvaNix.Features.Chat.ChannelViewItem channel, string answer)
    {
        await App.AppFixture.OnMainAsync(() =>
        {
            var cell = (LanvaNix.Features.Chat.Cells.ChatTeamCell)App.AppFixture.RowView(page, "ChatChannelItemTemplateSelector", channel);
            Assert.Contains(channel.UnreadMessageCount.ToString(), cell.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text));
            ((LanvaNix._Common.Components.GridMultiplePressType)cell.Content).LongPress.Execute(null);
            return Task.FromResult(0);
        });
        var sheet = await App.AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.ActionSheetArguments>();
        sheet.SetResult(answer);
        return sheet.Buttons.ToArray();
    }

    /// <summary>Ann, signed in, makes a team with the team form and rosters Bo, who has an account; gives Bo's email and token, Ann's authentication and the team.</summary>
    private async Task<(string boEmail, LanvaNix.Services.Auth.Models.OAuthTokenResponse boToken, AuthenticationService ann, LanvaNix.Services.Model.TSTeam team)> TeamWithBoAsync(string name)
    {
        var (boEmail, boToken) = await backend.NewUserAsync(App.AppFixture.Get<OAuthRefitProviderService>(backend), "Bo", "Ray");
        var (_, ann) = await App.AppFixture.SignInAsync(backend);
        var team = await App.AppFixture.NewTeamAsync(backend, new LanvaNix.Services.Model.TSTeam { Name = name, Sport = "soccer" });
        await Messages.TeamMessagesJobTests.ApiAsync(backend, (await ann.GetCredentialsAsync()).AccessToken, HttpMethod.Post, "rostered_personas", new System.Text.Json.Nodes.JsonObject
        {
            ["roster_id"] = team.Id, ["name"] = "Bo Ray", ["roster_role"] = "player", ["invitation"] = new System.Text.Json.Nodes.JsonObject { ["email_address"] = boEmail }
        });
        return (boEmail, boToken, ann, team);
    }

    [Fact]
    public async Task A_new_team_chat_shows_for_both_members_with_the_others_message_unread_and_a_long_press_mutes_it()
    {
        var (boEmail, _, ann, team) = await TeamWithBoAsync("Hawks");

        // The backend opened the team's chat: Ann's list shows it, and she writes in it (from her phone, through the database).
        Assert.Single((await ChatListAsync()).list.Items.OfType<LanvaNix.Features.Chat.ChannelViewItem>());
        await PostAsync(team.Id, (await ann.GetAuthenticatedUserAsync()).Uuid, "Practice at 5");

        // Bo's list shows it as a row with the message unread; a long press offers Settings and Mute, and Mute is kept.
        await App.AppFixture.SignInAsync(backend, boEmail);
        var (page, list) = await ChatListAsync();
        var bos = Assert.Single(list.Items.OfType<LanvaNix.Features.Chat.ChannelViewItem>());
        Assert.Equal(("Hawks", 1, false), (bos.Title, bos.UnreadMessageCount, bos.IsMuted));
        Assert.Equal(["Settings", "Mute"], await ChannelOptionAsync(page, bos, "Mute"));
        LanvaNix.Features.Chat.ChannelViewItem Shown() => list.Items.OfType<LanvaNix.Features.Chat.ChannelViewItem>().SingleOrDefault();
        await SolviTro.SolviTroServerFixture.Eventually(() => Shown()?.IsMuted == true, 10);

        // Settings opens the channel's sheet, whose Notifications switch reads the mute and turning it on unmutes.
        Assert.Equal(["Settings", "Unmute"], await ChannelOptionAsync(page, Shown(), "Settings"));
        var notifications = await App.AppFixture.WaitForSheetAsync(views => views.OfType<Switch>().FirstOrDefault());
        Assert.False(notifications.IsToggled);
        await App.AppFixture.OnMainAsync(() => { notifications.IsToggled = true; return Task.FromResult(0); });
        await SolviTro.SolviTroServerFixture.Eventually(() => Shown()?.IsMuted == false, 10);
        await App.AppFixture.OnMainAsync(() => { Element sheet = notifications; while (sheet is not DevExpress.Maui.Controls.BottomSheet) sheet = sheet.Parent; ((DevExpress.Maui.Controls.BottomSheet)sheet).Close(); return Task.FromResult(0); });
        await App.AppFixture.WaitForNoSheetAsync();
    }

    [Fact]
    public async Task A_team_chat_has_its_rostered_members_the_others_name_and_the_last_message_time()
    {
        var (_, boToken, ann, team) = await TeamWithBoAsync("Foxes");
        using var me = new HttpRequestMessage(HttpMethod.Get, "/user.evviria.com/me") { Headers = { Authorization = new("Bearer", boToken.AccessToken) } };
        var sent = await PostAsync(team.Id, (string)System.Text.Json.Nodes.JsonNode.Parse(await (await backend.Raw.SendAsync(me)).Content.ReadAsStringAsync())["result"]["user"]["uuid"], "Running late");

        // Ann's Chats row shows the message's time; the settings sheet counts both members and the members sheet names them.
        var channel = Assert.Single((await ChatListAsync()).list.Items.OfType<LanvaNix.Features.Chat.ChannelViewItem>());
        Assert.Equal(((DateTime?)sent.ToLocalTime()).FormatDateTimeForChat(), channel.LastMessageDateTimeFormatted);
        var (settings, members) = await App.AppFixture.OnMainAsync(() => Task.FromResult((
            new LanvaNix.Features.Chat.ChatSettingsView { Channel = channel }.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text).ToArray(),
            new LanvaNix.Features.BottomSheets.ChatMembersBottomSheet { Channel = channel }.BottomSheetContent.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text).ToArray())));
        Assert.Contains("See the 2 members", settings);
        Assert.Equal(["Active Members (2)", "Ann Lee", "Bo Ray"], members.Order());

        // In the chat, Bo's message shows his name and initials.
        await App.AppFixture.OnMainAsync(() => { channel.TapCommand.Execute(channel); return Task.FromResult(0); });
        var chat = (LanvaNix.Features.Chat.ChatPageViewModel)(await App.AppFixture.WaitForPageAsync(p => p is LanvaNix.Features.Chat.ChatPage)).BindingContext;
        LanvaNix.Features.Chat.Models.MessageViewItem message = null;
        await SolviTro.SolviTroServerFixture.Eventually(() => (message = chat.Chats.OfType<LanvaNix.Features.Chat.Models.MessageViewItem>().FirstOrDefault(m => m.Content == "Running late")) != null, 10);
        Assert.Equal(("Bo Ray", "BR", false), (message.SenderName, message.AvatarPlaceholderLetters, message.IsMyMessage));
    }

    [Fact]
    public async Task A_long_pressed_message_offers_its_options_and_Hide_Comment_hides_it()
    {
        var (_, auth) = await App.AppFixture.SignInAsync(backend);
        var team = await App.AppFixture.NewTeamAsync(backend, new LanvaNix.Services.Model.TSTeam { Name = "Owls", Sport = "soccer" });
        await PostAsync(team.Id, "coach", "bring cones");
        var channel = Assert.Single((await ChatListAsync()).list.Items.OfType<LanvaNix.Features.Chat.ChannelViewItem>());
        await App.AppFixture.OnMainAsync(() => { channel.TapCommand.Execute(channel); return Task.FromResult(0); });
        var chatPage = (LanvaNix.Features.Chat.ChatPage)await App.AppFixture.WaitForPageAsync(p => p is LanvaNix.Features.Chat.ChatPage);
        var chat = (LanvaNix.Features.Chat.ChatPageViewModel)chatPage.BindingContext;
        LanvaNix.Features.Chat.Models.MessageViewItem message = null;
        await SolviTro.SolviTroServerFixture.Eventually(() => (message = chat.Chats.OfType<LanvaNix.Features.Chat.Models.MessageViewItem>().FirstOrDefault(m => m.Content == "bring cones")) != null, 10);

        // A long press on the message's row opens the options sheet with its rows.
        await App.AppFixture.OnMainAsync(() =>
        {
            App.AppFixture.RowView(chatPage, "ChatTemplateSelector", message).GetVisualTreeDescendants().OfType<LanvaNix._Common.Components.GridLongPress>().Single().LongPress.Execute(null);
            return Task.FromResult(0);
        });
        var rows = await App.AppFixture.WaitForSheetAsync(views => views.OfType<LanvaNix._Common.Cells.TextImageCell>().ToArray() is { Length: > 0 } cells ? cells : null);
        Assert.Equal(["Like", "Copy Text", "Hide Comment", "Delete Comment"], rows.Select(r => r.Text));

        // A tap on Hide Comment hides the message from this user and closes the sheet.
        await App.AppFixture.OnMainAsync(() => { ((TapGestureRecognizer)rows[2].GestureRecognizers.Single()).Command.Execute(null); return Task.FromResult(0); });
        await App.AppFixture.WaitForNoSheetAsync();
        Assert.Single(message.Value.HiddenForUsers);
    }

    [Fact]
    public async Task Sent_messages_arrive_once_through_the_listener_and_load_oldest_first()
    {
        var auth = await SignedInAsync();
        var me = (await auth.GetAuthenticatedUserAsync()).Uuid;
        var chat = NewChatService(auth);
        var channel = Guid.NewGuid().ToString("N");
        var received = new List<string>();
        chat.OnChatMessageReceived += (_, e) => { lock (received) received.Add(e.Message.Content); };
        chat.ListenForMessagesInChannel(channel);

        await chat.AddMessageAsync(channel, new ChatMessage { Content = "first", SenderId = me, Timestamp = DateTime.Now });
        await chat.AddMessageAsync(channel, new ChatMessage { Content = "second", SenderId = me, Timestamp = DateTime.Now });
        var page = await chat.GetChatMessagesByIdAsync(channel, 10);
        chat.StopListeningForMessagesInChannel(channel);

        Assert.Equal(["first", "second"], page.Items.Select(m => m.Content));
        Assert.Equal(me, page.Items[0].SenderId);
        await SolviTro.SolviTroServerFixture.Eventually(() => received.Count >= 2, 5);
        Assert.Equal(["first", "second"], received);
    }

    [Fact]
    public async Task A_photo_message_is_uploaded_with_its_thumbnail()
    {
        var auth = await SignedInAsync();
        var me = (await auth.GetAuthenticatedUserAsync()).Uuid;
        var firebaseAuth = new FirebaseAuthImpl();
        var claims = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes($"{{\"uid\":\"{me}\"}}"));
        await firebaseAuth.SignInWithCustomTokenAsync($"e30.{claims}.sig");
        var chat = new FirebaseChatService(new TeamCacheService(auth, NewTeamService(auth), new FileBlobCache(Path.Combine(folder, "cache.json"))), new TeamChannelUnreadService(auth), new FirebaseStorageService(firebaseAuth));
        using var bitmap = new SkiaSharp.SKBitmap(64, 64);
        var png = new MemoryStream(bitmap.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray());
        var channel = Guid.NewGuid().ToString("N");

        await chat.AddMessageAsync(channel, new ChatMessage { SenderId = me, Timestamp = DateTime.Now, Attachments = [new ChatAttachment { Stream = png, FileExtension = "png" }] });

        var photo = Assert.Single(Assert.Single((await chat.GetChatMessagesByIdAsync(channel, 10)).Items).Attachments);
        Assert.Equal(AttachmentType.Photo, photo.FileType);
        Assert.True(Uri.IsWellFormedUriString(photo.FileUrl, UriKind.Absolute) && photo.ThumbnailUrl != photo.FileUrl);
    }

    private static async Task<DateTime> PostAsync(string channelId, string userId, string text)
    {
        var messages = new FirebaseDatabase("channel-messages-v2");
        var id = await messages.GetChildAutoId();
        await messages.CreateAsync($"{channelId}/{id}", new FirebaseTextMessage { Text = text, UserId = userId });
        await Task.Delay(20);
        return (await messages.GetAsync<FirebaseChatMessage>($"{channelId}/{id}")).Timestamp;
    }

    [Fact]
    public async Task Unread_count_is_the_others_messages_after_the_last_read_mark()
    {
        var auth = await SignedInAsync();
        var me = (await auth.GetAuthenticatedUserAsync()).Uuid;
        var channel = Guid.NewGuid().ToString("N");
        var read = await PostAsync(channel, "coach", "practice at 5");
        await new FirebaseDatabase("channel-last-read").CreateAsync($"{channel}/{me}", new Dictionary<string, long> { ["m1"] = new DateTimeOffset(read).ToUnixTimeMilliseconds() });
        await PostAsync(channel, "coach", "bring water");
        await PostAsync(channel, me, "ok");

        var unread = new TeamChannelUnreadService(auth);
        var raised = 0;
        unread.UnreadCountChanged += (_, _) => raised++;

        Assert.Equal(1, await unread.GetUnreadCountInChannelAsync(channel));
        unread.ClearUnreadCount(channel);
        unread.RaiseUnreadCountChangedIfNeeded();
        unread.RaiseUnreadCountChangedIfNeeded();
        Assert.Equal(1, raised);
    }

    [Fact]
    public async Task A_draft_is_kept_per_channel_and_a_blank_one_removes_it()
    {
        var drafts = new ChatDraftService(await SignedInAsync());
        drafts.SaveMessageDraft("team-1", "see you");
        drafts.SaveMessageDraft("team-2", "   ");

        Assert.Equal("see you", await drafts.GetMessageDraftAsync("team-1"));
        Assert.Null(await drafts.GetMessageDraftAsync("team-2"));
    }

    [Fact]
    public void A_message_without_text_or_attachment_is_empty()
    {
        Assert.True(new ChatMessage { Content = "  " }.IsEmptyMessage());
        Assert.False(new ChatMessage { Content = "  ", Attachments = [new ChatAttachment { FileType = AttachmentType.Photo }] }.IsEmptyMessage());
    }

    public void Dispose() => Directory.Delete(folder, true);
}
