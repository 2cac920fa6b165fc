using Xunit;
using Akavache;
using LanvaNix.Extensions;
using LanvaNix.Library.Application;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Firebase;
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
