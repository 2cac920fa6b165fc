/*
 * Checks the team news view model against articles posted through the API: the order of its items,
 * the display text of each item, and that a load cut short by leaving the page still happens when
 * the page appears again. Both tests use the helpers shared from TeamMessagesJobTests and sign out
 * in finally.
 */
using System.Text.Json.Nodes;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using static LanvaNix.Tests.Messages.TeamMessagesJobTests;

namespace LanvaNix.Tests.Messages;

/// <summary>The team's news, through the app's view model against the backend stand-in.</summary>
[Collection("backend")]
public class TeamNewsJobTests(BackendFixture backend)
{
    [Fact]
    public async Task The_news_page_lists_the_teams_articles_newest_first()
    {
        var services = AppFixture.Start(backend);
        var (email, ann) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>());
        var (_, auth) = await AppFixture.SignInAsync(backend, email);
        try
        {
            var team = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" });
            var token = ann.AccessToken;
            // Both articles carry the same news date and are posted in this order, so the expected
            // order cannot come from the date alone.
            foreach (var title in new[] { "Season opener", "Cup final" })
                await ApiAsync(backend, token, HttpMethod.Post, $"teams/{team.Id}/articles", new JsonObject { ["title"] = title, ["teaser"] = title + "!", ["news_date"] = "2026-05-01T18:30:00Z" });

            var news = await PageViewModelAsync<TeamNewsPage, TeamNewsViewModel>(services);
            news.Team = team;
            news.LoadPage();
            // The items are loaded after LoadPage returns, so the test waits until both are there.
            await Until(() => news.Items?.Count == 2);

            // The article posted second, "Cup final", is expected first.
            Assert.Equal(new[] { "Cup final", "Season opener" }, news.Items.Select(i => i.NewsArticle.Title));
            // The author line is "By " plus the poster's name. "TI" matches the first two letters
            // of the team's name, upper-cased.
            Assert.Equal(("By Ann Lee", "TI"), (news.Items[0].DisplayByAuthor, news.Items[0].PlaceholderLetters));
        }
        finally
        {
            await AppFixture.SignedOutAsync();
        }
    }

    [Fact]
    public async Task The_news_page_left_at_once_loads_when_the_user_comes_back()
    {
        var services = AppFixture.Start(backend);
        var (email, ann) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>());
        await AppFixture.SignInAsync(backend, email);
        try
        {
            var team = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" });
            await ApiAsync(backend, ann.AccessToken, HttpMethod.Post, $"teams/{team.Id}/articles", new JsonObject { ["title"] = "Cup final", ["news_date"] = "2026-05-01T18:30:00Z" });

            var news = await PageViewModelAsync<TeamNewsPage, TeamNewsViewModel>(services);
            news.Team = team;
            // Appearing and then disappearing at once leaves the page before its load has run.
            news.OnPageAppearing();
            news.OnPageDisappearing(); // the user leaves before the load starts
            // The half-second pause lets the cut-short load settle before the page appears again.
            await Task.Delay(500);
            news.OnPageAppearing();
            // One item showing proves that the second appearance loaded.
            await Until(() => news.Items?.Count == 1);
        }
        finally
        {
            await AppFixture.SignedOutAsync();
        }
    }
}
