/*
 * Exercises team messaging end to end through the app's own pages and view models. Messages and
 * roster entries are posted straight to the API with a user's bearer token, then listed, opened,
 * marked read and composed in the app while another user is signed in. Until, PageViewModelAsync
 * and ApiAsync are shared, and TeamNewsJobTests imports them statically. TeamOfAnnAndBoAsync sets
 * up two accounts and a team with the second account rostered as a player. FirstRowAsync opens the
 * team's messages page and builds one row from its template, so that a test can tap it as a user
 * would. Each test that signs in signs out in finally, so the next test starts signed out.
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using Xunit;

namespace LanvaNix.Tests.Messages;

/// <summary>Team messages through the app's own view models (from its container) against the backend stand-in.</summary>
[Collection("backend")]
public class TeamMessagesJobTests(BackendFixture backend)
{
    /// <summary>
    /// Every wait in these tests and in the news tests goes through this one helper, so they all
    /// share the same limit.
    /// </summary>
    internal static Task Until(Func<bool> done) => SolviTro.SolviTroServerFixture.Eventually(done, 20);

    /// <summary>The page as the app makes it (on its main thread), and its view model.</summary>
    internal static async Task<TViewModel> PageViewModelAsync<TPage, TViewModel>(IServiceProvider services) where TPage : Microsoft.Maui.Controls.Page =>
        (TViewModel)(await AppFixture.OnMainAsync(() => Task.FromResult<Microsoft.Maui.Controls.Page>(services.GetRequiredService<TPage>()))).BindingContext;

    /// <summary>A call to the api host as the holder of the token (what another device or the web would send).</summary>
    internal static async Task<JsonNode> ApiAsync(BackendFixture backend, string token, HttpMethod method, string path, JsonObject body = null)
    {
        // The path is put under the API host's segment of the server URL, as BackendFixture.Client
        // does. A null body sends no content, which is what GET needs.
        using var request = new HttpRequestMessage(method, $"/api.evviria.com/{path}") { Content = body == null ? null : JsonContent.Create(body) };
        request.Headers.Authorization = new("Bearer", token);
        using var response = await backend.Raw.SendAsync(request);
        // A failed setup call throws here, so the test stops at the cause and does not fail later
        // on missing data.
        response.EnsureSuccessStatusCode();
        // Callers read the payload under "result".
        return JsonNode.Parse(await response.Content.ReadAsStringAsync());
    }

    /// <summary>Ann's team with Bo on its roster; Bo's persona id on it.</summary>
    private async Task<(string annToken, string teamId, string boEmail, string boPersona)> TeamOfAnnAndBoAsync(IServiceProvider services)
    {
        // Accounts are made through the app's own OAuth client, taken from its container.
        var oauth = services.GetRequiredService<OAuthRefitProviderService>();
        var (_, ann) = await backend.NewUserAsync(oauth);
        var (boEmail, _) = await backend.NewUserAsync(oauth, "Bo", "Ray");
        // The team is made with the first user's token; NewTeamAsync also puts that user on the
        // roster as staff with admin rights.
        var teamId = (await backend.NewTeamAsync(ann.AccessToken, new TSTeam { Name = "Tigers", Sport = "soccer" })).Id;
        // The second user is added as a player persona, with an invitation to their address. The
        // id in the response is what messages use as a recipient.
        var bo = await ApiAsync(backend, ann.AccessToken, HttpMethod.Post, "rostered_personas", new JsonObject
        {
            ["roster_id"] = teamId, ["name"] = "Bo Ray", ["first_name"] = "Bo", ["last_name"] = "Ray", ["roster_role"] = "player",
            ["invitation"] = new JsonObject { ["email_address"] = boEmail }
        });
        // The persona id is returned as a string; the tests parse it to a number for the
        // recipients array.
        return (ann.AccessToken, teamId, boEmail, bo["result"]["id"].ToString());
    }

    /// <summary>
    /// The team's messages page as the app opens it, showing a folder (0 Inbox, 1 Sent): its one message,
    /// and the tap of the row that the page's template makes for it.
    /// </summary>
    private static async Task<(TeamMessageItem item, Action tap)> FirstRowAsync(TSTeam team, int folder)
    {
        // Navigation must run on the main thread. The lambda returns 0 only because OnMainAsync
        // takes a function with a result.
        await AppFixture.OnMainAsync(async () => { await LanvaNix._Common.Utils.Navigation.NavigateToAsync(LanvaNix.Common.Routes.Instance.TeamMessagesRoute, TeamMessagesQueryProperty.Create(team)); return 0; });
        var page = await AppFixture.WaitForPageAsync(p => p is TeamMessagesPage);
        var folders = (TeamMessagesViewModel)page.BindingContext;
        // The folder's messages are loaded after the tab is selected, so the next line waits for
        // them.
        folders.SelectedTabIndex = folder;
        // Exactly one message is expected, since each test works on a fresh team with a single
        // message in the folder it reads.
        await Until(() => folders.TeamMessageFolderViewItem[folder].FolderMessages?.Count == 1);
        var item = folders.TeamMessageFolderViewItem[folder].FolderMessages[0];
        var tap = await AppFixture.OnMainAsync(() =>
        {
            // The row is built from the page's LoadDataTemplate resource, the same template the
            // list uses for its rows.
            var row = (DevExpress.Maui.CollectionView.SwipeContainer)((Microsoft.Maui.Controls.DataTemplate)page.Resources["LoadDataTemplate"]).CreateContent();
            row.BindingContext = item;
            // Parenting the row to the page puts it in the page's tree, where a listed row would
            // be.
            row.Parent = page;
            // Single throws unless the row's view has exactly one tap recognizer.
            var recognizer = row.ItemView.GestureRecognizers.OfType<Microsoft.Maui.Controls.TapGestureRecognizer>().Single();
            // The tap is returned and not run here; callers run it later on the main thread.
            return Task.FromResult<Action>(() => recognizer.Command.Execute(recognizer.CommandParameter));
        });
        return (item, tap);
    }

    [Fact]
    public async Task The_inbox_lists_a_message_and_viewing_it_shows_its_html_and_marks_it_read()
    {
        var services = AppFixture.Start(backend);
        var (annToken, teamId, boEmail, boPersona) = await TeamOfAnnAndBoAsync(services);
        // The sender posts the message through the API, as another device would; the recipient's
        // persona id goes in as a number.
        await ApiAsync(backend, annToken, HttpMethod.Post, "messages", new JsonObject
        {
            ["team_id"] = teamId, ["recipients"] = new JsonArray(int.Parse(boPersona)),
            ["message"] = new JsonObject { ["subject"] = "Field", ["body"] = "<p>Bring <a href=\"https://maps.example.com/f\">https://maps.example.com/f</a>&nbsp;today</p>" }
        });
        // From here on the app is signed in as the recipient, so the inbox shows the received
        // message.
        var (_, auth) = await AppFixture.SignInAsync(backend, boEmail);
        try
        {
            var team = await services.GetRequiredService<SETeamsRefitProviderService>().GetTeamAsync(teamId);
            // The pages come from the container so their view models are wired as in the app; the
            // team and tab are then set directly, without navigating.
            var folders = await PageViewModelAsync<TeamMessagesPage, TeamMessagesViewModel>(services);
            folders.Team = team;
            folders.SelectedTabIndex = 0;
            await Until(() => folders.TeamMessageFolderViewItem[0].FolderMessages?.Count == 1);
            var item = folders.TeamMessageFolderViewItem[0].FolderMessages[0];
            // An inbox row shows "From: " plus the sender's name and starts unread.
            Assert.Equal(("Field", "From: Ann Lee", false), (item.Value.Subject, item.RecipientDisplay, item.Value.Read));
            // Received messages can be answered by swiping.
            Assert.True(item.ReplySwipeGestureEnabled);

            var view = await PageViewModelAsync<ViewTeamMessagePage, ViewTeamMessageViewModel>(services);
            view.Team = team;
            view.TeamMessageItem = item;
            view.LoadPage();
            await Until(() => view.FormattedString != null);
            // The HTML becomes spans: tags are dropped, &nbsp; becomes a plain space and the link
            // is its own span.
            Assert.Equal(new[] { "Bring ", "https://maps.example.com/f", " today" }, view.FormattedString.Spans.Select(s => s.Text));
            // The link span is coloured blue.
            Assert.Equal(Colors.Blue, view.FormattedString.Spans[1].TextColor);

            // Viewing marks it read, and the inbox it asks to reload shows that.
            await Until(() => folders.TeamMessageFolderViewItem[0].FolderMessages?.FirstOrDefault()?.Value.Read == true);
        }
        finally
        {
            // Signing out in finally leaves the next test signed out, even when an assertion
            // fails.
            await AppFixture.SignedOutAsync();
        }
    }

    [Fact]
    public async Task A_html_message_shows_its_link_text_once_and_not_its_style_sheet()
    {
        var services = AppFixture.Start(backend);
        var (annToken, teamId, boEmail, boPersona) = await TeamOfAnnAndBoAsync(services);
        // The body opens with a style element, and its link text differs from the address.
        await ApiAsync(backend, annToken, HttpMethod.Post, "messages", new JsonObject
        {
            ["team_id"] = teamId, ["recipients"] = new JsonArray(int.Parse(boPersona)),
            ["message"] = new JsonObject { ["subject"] = "Field", ["body"] = "<style>p { color: red; }</style><p>See <a href=\"https://maps.example.com/f\">the map</a></p>" }
        });
        await AppFixture.SignInAsync(backend, boEmail);
        try
        {
            // Bo's inbox row, tapped, opens the message.
            var (_, tap) = await FirstRowAsync(await services.GetRequiredService<SETeamsRefitProviderService>().GetTeamAsync(teamId), 0);
            // The tap runs on the main thread because its command navigates.
            await AppFixture.OnMainAsync(() => { tap(); return Task.FromResult(0); });
            // Waits for a page whose view model has already built its spans, since the text is
            // formatted after the page opens.
            var view = (ViewTeamMessageViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is ViewTeamMessageViewModel { FormattedString: not null })).BindingContext;

            // Neither the style sheet's text nor the address shows; the link text appears once.
            Assert.Equal(new[] { "See ", "the map" }, view.FormattedString.Spans.Select(s => s.Text));
        }
        finally
        {
            await AppFixture.SignedOutAsync();
        }
    }

    [Fact]
    public void A_sent_message_names_its_first_recipient_and_counts_the_rest()
    {
        // A message in Sent with three recipients, built without the server.
        var item = new TeamMessageItem { Value = new() { MailFolderName = "Sent", FromUser = "Ann Lee", Recipients = [new() { Name = "Bo" }, new() { Name = "Cy" }, new() { Name = "Di" }] } };

        // Sent rows name the first recipient and count the others: 3 recipients give "To: Bo +2
        // more". Sent rows can be deleted but not answered.
        Assert.Equal(("To: Bo +2 more", false, true), (item.RecipientDisplay, item.ReplySwipeGestureEnabled, item.DeleteSwipeGestureEnabled));
    }

    [Fact]
    public async Task A_composed_message_goes_to_the_chosen_member_and_into_sent()
    {
        var services = AppFixture.Start(backend);
        var (annEmail, ann) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>());
        var (boEmail, bo) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>(), "Bo", "Ray");
        // The app is signed in as the sender, who composes the message.
        var (_, auth) = await AppFixture.SignInAsync(backend, annEmail);
        try
        {
            // NewTeamAsync uses the signed-in user's token, so the sender is on the roster as
            // staff.
            var team = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" });
            var annToken = ann.AccessToken;
            // The recipient is added as a player with a full name only.
            await ApiAsync(backend, annToken, HttpMethod.Post, "rostered_personas", new JsonObject
            {
                ["roster_id"] = team.Id, ["name"] = "Bo Ray", ["roster_role"] = "player", ["invitation"] = new JsonObject { ["email_address"] = boEmail }
            });

            var compose = await PageViewModelAsync<ComposeTeamMessagePage, ComposeTeamMessageViewModel>(services);
            compose.Team = team;
            compose.LoadPage();
            // The test treats the message entry as the sign that loading has finished.
            await Until(() => compose.MessageEntryItem != null);
            // "All players and staff", then the members but the sender.
            Assert.Equal(2, compose.EmailItems.Count);
            // Single throws unless exactly one listed member has this name.
            var boItem = compose.EmailItems.Single(i => i.SeasonedRosteredMember.Name == "Bo Ray");
            // Nothing chosen and nothing written: nothing is sent, and every missing field says so.
            await compose.SendClickedCommand.ExecuteAsync(null);
            // A send with nothing filled in raises all three warnings at once, so every field is
            // checked and the send does not stop at the first gap.
            Assert.True(compose.EmailBottomSheetPicker.ShowRequriedWarning && compose.SubjectEntryItem.ShowMessageError && compose.MessageEntryItem.ShowMessageError);

            // The recipients sheet the page opens over it.
            await AppFixture.OnMainAsync(() => Task.FromResult(new LanvaNix.Features.TeamMessages.BottomSheets.SendToBottomSheet { BindingContext = compose }));
            // Chooses the member through the command that the recipients sheet binds to.
            compose.EmailSelectedCommand.Execute(boItem);
            compose.SubjectEntryItem.Value = "Practice";
            compose.MessageEntryItem.Value = "Bring water";
            // The second send has a recipient, a subject and a body, so it goes through.
            await compose.SendClickedCommand.ExecuteAsync(null);

            // The recipient's inbox is read with the recipient's own token, apart from the app.
            var inbox = await ApiAsync(backend, bo.AccessToken, HttpMethod.Get, $"teams/{team.Id}/messages?mail_folder_name=Inbox");
            var sent = Assert.Single(inbox["result"].AsArray());
            // A typed message is stored with mode "plaintext", under the sender's name.
            Assert.Equal(("Practice", "Bring water", "plaintext", "Ann Lee"), ((string)sent["subject"], (string)sent["message"], (string)sent["mode"], (string)sent["from_user"]));

            // It is a row of Ann's Sent, whose tap opens it, and of Bo's Inbox.
            var (annRow, tap) = await FirstRowAsync(team, 1);
            // With a single recipient the Sent row reads "To: " plus that name, with no "+n more".
            Assert.Equal(("Practice", "To: Bo Ray"), (annRow.Value.Subject, annRow.RecipientDisplay));
            await AppFixture.OnMainAsync(() => { tap(); return Task.FromResult(0); });
            var opened = (ViewTeamMessageViewModel)(await AppFixture.WaitForPageAsync(p => p is ViewTeamMessagePage)).BindingContext;
            // Same, not Equal: the opened page holds the very item object the row was bound to.
            Assert.Same(annRow, opened.TeamMessageItem);
            // Switches the app to the recipient to check the other side.
            await AppFixture.SignInAsync(backend, boEmail);
            // The team is read again while the recipient is signed in.
            var (boRow, _) = await FirstRowAsync(await services.GetRequiredService<SETeamsRefitProviderService>().GetTeamAsync(team.Id), 0);
            Assert.Equal(("Practice", "From: Ann Lee"), (boRow.Value.Subject, boRow.RecipientDisplay));
        }
        finally
        {
            // Sign out even if an assertion failed.
            await AppFixture.SignedOutAsync();
        }
    }
}
