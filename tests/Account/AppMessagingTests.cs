/*
 * Each test signs in and resolves AppMessagingViewModel, which handles app links and push
 * messages. It then feeds in a link or a push payload and waits until the page it should open is
 * shown, carrying the expected account or team.
 */
using Xunit;
using LanvaNix.Features;
using LanvaNix.Features.Account;
using LanvaNix.Features.AppMessaging;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Notifications;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;

namespace LanvaNix.Tests.Account;

/// <summary>App links and push messages reach their screens through AppMessagingViewModel.</summary>
[Collection("backend")]
public class AppMessagingTests(BackendFixture backend)
{
    private T Get<T>() => AppFixture.Get<T>(backend);

    [Fact]
    public async Task An_account_app_link_opens_the_account_page()
    {
        var (_, self) = await AccountJobsTests.SignedInAsync(backend);
        Get<AppMessagingViewModel>(); // the handler of app links and push messages

        // The link is handled on the main thread; its result is only passed through.
        await AppFixture.OnMainAsync(() => Task.FromResult(AppLinkHelper.HandleAppLinkUrl("https://my.team-app.example/account")));

        var page = await AppFixture.WaitForPageAsync(p => p is AccountPage);
        var account = Assert.IsType<AccountViewModel>(page.BindingContext);
        await AccountJobsTests.Until(() => Task.FromResult(account.UserPersona?.Id == self.Id && account.AccountItems.Count > 0));
    }

    [Fact]
    public async Task A_news_push_message_opens_its_team()
    {
        await AccountJobsTests.SignedInAsync(backend);
        Get<AppMessagingViewModel>();
        // The range keeps 14 characters: "Hawks " plus the first 8 hex digits of the Guid, so each
        // run names a new team.
        var team = await Get<SETeamsRefitProviderService>().CreateTeamAsync(new TSTeam { Name = $"Hawks {Guid.NewGuid():N}"[..14], Sport = "soccer" });

        // True means the payload was recognised; the null argument and the out value are not used
        // here.
        Assert.True(Get<IPushMessageService>().TryHandlePushMessage(new() { ["msg_type"] = "news_create", ["team_id"] = team.Id, ["resource_id"] = "7" }, null, out _));

        var page = await AppFixture.WaitForPageAsync(p => p is TeamDetailsPage);
        Assert.Equal(team.Id, ((TeamDetailsViewModel)page.BindingContext).Team.Id);
    }
}
