/*
 * Checks team galleries through the app's view models: the combined gallery listing, uploading a
 * photo and then viewing, sharing and saving it, and clearing cached galleries on sign-out.
 * TeamAsync starts the app, signs a new user in, makes a team, and returns the services, the auth
 * service and the team. Each test logs out at its end (the first two in finally blocks), so the
 * next test in the backend collection starts signed out. PageViewModelAsync, Until and ApiAsync
 * come in through the static using of TeamMessagesJobTests.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using SkiaSharp;
using System.Reactive.Linq;
using Xunit;
using static LanvaNix.Tests.Messages.TeamMessagesJobTests;

namespace LanvaNix.Tests.Media;

/// <summary>The team's galleries and a photo upload, through the app's view models against the backend stand-in.</summary>
[Collection("backend")]
public class GalleryJobTests(BackendFixture backend)
{
    private async Task<(IServiceProvider services, AuthenticationService auth, TSTeam team)> TeamAsync()
    {
        var services = AppFixture.Start(backend);
        var (email, _) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>());
        // Signing in with that email returns the auth service that each test later uses to log
        // out.
        var (_, auth) = await AppFixture.SignInAsync(backend, email);
        var team = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" });
        return (services, auth, team);
    }

    [Fact]
    public async Task The_connected_photo_and_video_galleries_show_as_one()
    {
        var (services, auth, team) = await TeamAsync();
        try
        {
            var galleries = await PageViewModelAsync<TeamGalleriesPage, TeamGalleriesViewModel>(services);
            galleries.Team = team;
            galleries.LoadPage();
            await Until(() => galleries.Items?.Count > 0);

            var item = Assert.IsType<TeamGalleryViewItem>(Assert.Single(galleries.Items));
            // The connection id equals the team's id parsed as an int.
            Assert.Equal(("All photos and videos", int.Parse(team.Id)), (item.GalleryName, item.GalleryConnectionId));
            // A new gallery reads the day it was made.
            Assert.Equal($"Last updated {DateTime.Now:MMMM dd, yyyy}", item.LastUpdated);
        }
        finally
        {
            await auth.LogOutAsync();
        }
    }

    [Fact]
    public async Task An_uploaded_photo_is_resized_and_shows_in_the_team_gallery()
    {
        var (services, auth, team) = await TeamAsync();
        try
        {
            var teams = services.GetRequiredService<TeamService>();
            // forceUpdate reads the photo galleries fresh, and the first one is the upload target.
            var photos = await teams.GetTeamPhotoGalleriesAsync(team.OriginatorId, forceUpdate: true);
            // Writes a 2400×1200 solid-colour JPEG at quality 90 into a new temporary folder.
            var path = Path.Combine(Directory.CreateTempSubdirectory("h8-media").FullName, "team.jpg");
            using (var bitmap = new SKBitmap(2400, 1200))
            using (var file = File.Create(path))
            {
                bitmap.Erase(SKColors.SteelBlue);
                bitmap.Encode(file, SKEncodedImageFormat.Jpeg, 90);
            }

            var manage = await PageViewModelAsync<ManageMediaPage, ManageMediaViewModel>(services);
            manage.MediaViewItem = new MediaViewItem { MediaSource = path, MediaThumbnail = path, MediaFormatType = MediaFormatType.Photo, GalleryId = photos[0].Id };
            manage.LoadPage();
            await Until(() => manage.MediaDescriptionViewItem != null);
            manage.MediaDescriptionViewItem.Value = "Team photo";
            manage.SaveMediaCommand.Execute(null);

            var gallery = await PageViewModelAsync<TeamGalleryPage, TeamGalleryViewModel>(services);
            gallery.Team = team;
            gallery.TeamGalleries = new List<TeamGallery>(photos);
            // Reloads up to 100 times, 200 ms apart (about 20 s), until items appear. The pattern
            // "is not > 0" covers both null and an empty list.
            for (var i = 0; i < 100 && gallery.GalleryItems?.Count is not > 0; i++)
            {
                gallery.ReloadPage(forceDataReload: true);
                await Task.Delay(200);
            }

            var shown = Assert.Single(gallery.GalleryItems);
            Assert.Equal(("Team photo", "Posted by Ann Lee"), (shown.MediaSubtitle, shown.MediaTitle));
            using var uploaded = SKBitmap.Decode(await backend.Raw.GetByteArrayAsync(shown.MediaSource));
            // The 2400×1200 upload comes back as 1920×960: scaled to 1920 wide with its 2:1 ratio
            // kept.
            Assert.Equal((1920, 960), (uploaded.Width, uploaded.Height));

            // Tapping it opens the media page on it.
            var view = await PageViewModelAsync<ViewMediaPage, ViewMediaPageViewModel>(services);
            view.MediaViewItem = shown;
            view.LoadPage();
            await Until(() => view.MediaSource == shown.MediaSource);
            Assert.True(view.HasMediaOptions);

            // Its options' Share hands the media's address to the share sheet.
            _ = AppFixture.OnMainAsync(async () => { await view.EditMediaCommand.ExecuteAsync(null); return 0; });
            var options = await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.ActionSheetArguments>();
            options.SetResult("Share");
            // Here Share.Default is the host's HostShare, which records every request in Shared.
            var share = (Maui.iOS.Essentials.HostShare)Microsoft.Maui.ApplicationModel.DataTransfer.Share.Default;
            await Until(() => share.Shared.LastOrDefault() is Microsoft.Maui.ApplicationModel.DataTransfer.ShareTextRequest { Text: var text } && text == shown.MediaSource);

            // Its Save, where the photo album cannot be written (a file stands where its folder goes), says it was not saved.
            var album = Path.Combine(Environment.GetEnvironmentVariable("LANVANIX_DATA_DIR"), "Photos");
            File.WriteAllBytes(album, []);
            _ = AppFixture.OnMainAsync(async () => { await view.EditMediaCommand.ExecuteAsync(null); return 0; });
            // Waits for a new action sheet, not the one already answered, before answering it.
            await Until(() => Microsoft.Maui.MauiUIApplicationDelegate.Current.Presenter.Dialog is Microsoft.Maui.Controls.Internals.ActionSheetArguments sheet && sheet != options);
            (await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.ActionSheetArguments>()).SetResult("Save");
            var alert = await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.AlertArguments>();
            Assert.Equal("Unable to Save Image", alert.Title);
            alert.SetResult(true);
            // The blocking file is removed again so later saves can succeed.
            File.Delete(album);
        }
        finally
        {
            await auth.LogOutAsync();
        }
    }

    [Fact]
    public async Task Signing_out_forgets_the_galleries_read_for_the_team()
    {
        var (services, auth, team) = await TeamAsync();
        var teams = services.GetRequiredService<TeamService>();
        var photos = await teams.GetTeamPhotoGalleriesAsync(team.OriginatorId);
        // Reading the team's galleries and one gallery fills the cache that the logout is expected
        // to clear.
        await teams.GetTeamPhotoGalleryAsync(photos[0].Id.ToString());

        await auth.LogOutAsync();

        var cache = services.GetRequiredService<Akavache.IBlobCache>();
        // Wait blocks on each cache read. Until keeps polling until both the gallery lists and the
        // photo lists are empty after logout.
        await Until(() => !cache.GetAllObjects<List<TeamPhotoGallery>>().Wait().Any() && !cache.GetAllObjects<List<TeamGalleryPhoto>>().Wait().Any());
    }
}
