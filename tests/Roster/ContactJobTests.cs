using LanvaNix._Common.Cells;
using LanvaNix.Features;
using LanvaNix.Features.Roster;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Maui.iOS.Essentials;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Xunit;

namespace LanvaNix.Tests.Roster;

/// <summary>A member's contact row on her details: the number she saved in her profile, and its taps to the dialer, SMS and mail.</summary>
[Collection("backend")]
public class ContactJobTests(BackendFixture backend)
{
    private static Task Until(Func<bool> done) => SolviTro.SolviTroServerFixture.Eventually(done, 20);

    /// <summary>Runs work on the main thread as the page would; navigating back afterwards has no page to return to here.</summary>
    private static Task OnMainAsync(Func<Task> work) => AppFixture.OnMainAsync(async () =>
    {
        try { await work(); } catch (Exception e) when (e.StackTrace?.Contains("Navigat") == true) { }
        return 0;
    });

    /// <summary>A tap on the label of the member's contact row whose tap recognizer carries the parameter (her number or her email), as the platform reports it.</summary>
    private static Task TapAsync(Page page, UserContactInfoModel row, string parameter) => OnMainAsync(() =>
    {
        var tap = AppFixture.RowView(page, "MyDataTemplateSelector", row).GetVisualTreeDescendants().OfType<View>().SelectMany(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Select(t => (v, t))).Single(x => Equals(x.t.CommandParameter, parameter));
        typeof(TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tap.t, [tap.v, null]);
        return Task.CompletedTask;
    });

    /// <summary>Taps the row's phone and answers the "Send Text / Call" sheet.</summary>
    private static async Task PhoneAsync(Page page, UserContactInfoModel row, string answer)
    {
        await Until(() => MauiUIApplicationDelegate.Current.Presenter.Dialog == null);
        await TapAsync(page, row, row.PhoneNumber);
        var sheet = await AppFixture.WaitForDialogAsync<ActionSheetArguments>();
        Assert.Equal(new[] { "Send Text", "Call" }, sheet.Buttons);
        sheet.SetResult(answer);
    }

    [Fact]
    public async Task A_players_contact_row_shows_her_saved_number_and_calls_texts_and_mails_her()
    {
        // The player saves her number in her own profile.
        var oauth = AppFixture.Get<OAuthRefitProviderService>(backend);
        var (email, _) = await backend.NewUserAsync(oauth, "Zoe", "Hart");
        var (noPhone, _) = await backend.NewUserAsync(oauth, "Nia", "Cole");
        var (_, auth) = await AppFixture.SignInAsync(backend, email);
        var profile = AppFixture.Get<EditProfileViewModel>(backend);
        profile.Persona = await auth.GetUserSelfPersonaAsync(true);
        await Until(() => profile.FirstNameViewItem != null);
        profile.LoadPage();
        await Until(() => profile.PhoneNumberCollectionViewItems.Count > 0);
        profile.PhoneNumberCollectionViewItems.Last().Value = "(555) 201-7788";
        await OnMainAsync(() => profile.SaveTeamCommand.ExecuteAsync(null));

        // A coach puts her (and a player with no number) on his team's roster by email and opens her details.
        await AppFixture.SignInAsync(backend);
        var id = (await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Hawks", Sport = "soccer" })).Id;
        var team = (await AppFixture.Get<TeamService>(backend).GetMyTeamsAsync()).Result.Single(t => t.Id == id);
        var roster = AppFixture.Get<RosterService>(backend);
        Task<RosterPersona> AddAsync(string name, string address) => roster.AddRosteredPersonaAsync(new RosteringPersonaRequest { RosterId = team.Rosters[0].Id, Name = name, RosterRole = "player", Invitation = new RosterInvitation { EmailAddress = address } });
        var (zoe, nia) = (await AddAsync("Zoe Hart", email), await AddAsync("Nia Cole", noPhone));
        var (page, details) = await RosterJobsTests.DetailsPageAsync(team, zoe, vm => vm.Items.OfType<UserContactInfoModel>().Any());
        var row = details.Items.OfType<UserContactInfoModel>().First();
        Assert.Equal(("(555) 201-7788", email), (row.PhoneNumber, row.EmailAddress));

        // Call dials her number, Send Text addresses it, and her email row mails her.
        var (dialer, sms, mail) = ((HostPhoneDialer)PhoneDialer.Default, (HostSms)Sms.Default, (HostEmail)Email.Default);
        await PhoneAsync(page, row, "Call");
        await Until(() => dialer.Opened.LastOrDefault()?.OriginalString == "tel:5552017788");
        var texts = sms.Composed.Count;
        await PhoneAsync(page, row, "Send Text");
        await Until(() => sms.Composed.Count > texts);
        Assert.Equal(new[] { "5552017788" }, sms.Composed[^1].Recipients);
        var mails = mail.Composed.Count;
        await TapAsync(page, row, email);
        await Until(() => mail.Composed.Count > mails);
        Assert.Equal(new[] { email }, mail.Composed[^1].To);

        // A player with no number: Call shows the app's error alert and dials nothing.
        var dialled = dialer.Opened.Count;
        (page, details) = await RosterJobsTests.DetailsPageAsync(team, nia, vm => vm.Items.OfType<UserContactInfoModel>().Any());
        await PhoneAsync(page, details.Items.OfType<UserContactInfoModel>().First(), "Call");
        (await AppFixture.WaitForDialogAsync<AlertArguments>()).SetResult(true);
        Assert.Equal(dialled, dialer.Opened.Count);
    }
}
