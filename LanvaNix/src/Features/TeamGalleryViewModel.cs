/*
 * Builds a team's media gallery for display from the team and gallery list passed in as the
 * "TSTeam" and "List" navigation query values. It fetches photos and videos from every photo and
 * video gallery through TeamService concurrently, merges them newest first, and turns each into a
 * MediaViewItem whose options depend on the team's permissions and the media type. This override
 * supplies those items to the base gallery view model, and it reads the inherited forceUpdate flag
 * and sets the inherited allowed-media flags. Uploads pick the gallery id of the matching kind
 * before navigating to the media manager page. A true ReloadTeamGalleryMessage triggers a reload
 * on the main thread until Dispose unregisters the view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Commands;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix.Common;
using LanvaNix.Features;
using LanvaNix.Services.Model;
using LanvaNix.Resources.Strings;
using Microsoft.Maui.ApplicationModel;

namespace LanvaNix.Features;

[QueryProperty(nameof(TeamGalleries), "List")]
[QueryProperty(nameof(Team), "TSTeam")]
public partial class TeamGalleryViewModel : BaseGalleryViewModel, IRecipient<ReloadTeamGalleryMessage>
{
    /// <summary>
    /// Decides which media kinds are loaded and which gallery an upload is associated with.
    /// </summary>
    [ObservableProperty]
    private List<TeamGallery> teamGalleries;

    /// <summary>
    /// Its name becomes the gallery title and its permissions control the edit and delete options,
    /// so it must be set before items are built.
    /// </summary>
    [ObservableProperty]
    private TSTeam team;

    public TeamGalleryViewModel(TeamService teamService) : base (teamService)
    {
        CanUploadMedia = true;

        // This registration lets Receive handle reloads; Dispose removes it again.
        WeakReferenceMessenger.Default.Register<ReloadTeamGalleryMessage>(this);
    }

    protected override async Task<List<MediaViewItem>> SetGalleryViewItemsAsync()
    {
        GalleryTitle = Team?.Name;
        GalleryDescription = TeamGalleries?.FirstOrDefault()?.Name ?? AppRes.Gallery;
        // A first gallery named exactly "All Photos" is shown with the localized gallery label
        // instead of its raw name; a missing first gallery already fell back to that label on the
        // line above.
        GalleryDescription = string.Equals(TeamGalleries?.FirstOrDefault()?.Name, "All Photos") ? AppRes.Gallery : GalleryDescription;

        // With no galleries both flags stay false, no fetch runs, and an empty list is returned.
        arePhotosAllowed = TeamGalleries?.Any(x => x is TeamPhotoGallery) ?? false;
        areVideoAllowed = TeamGalleries?.Any(x => x is TeamVideoGallery) ?? false;

        var mediaItem = new List<TeamGalleryMedia>();

        if (arePhotosAllowed)
        {
            var photoItems = await GetGalleryPhotos();
            if (photoItems != null)
                mediaItem.AddRange(photoItems);
        }

        if (areVideoAllowed)
        {
            var videoItems = await GetGalleryVideos();
            if (videoItems != null)
                mediaItem.AddRange(videoItems);
        }

        // Photos and videos are ordered together by GetSortByDate, newest first; an item of
        // neither type maps to null through GetGalleryMediaViewItem.
        var newList = mediaItem.OrderByDescending(x => x.GetSortByDate()).Select(GetGalleryMediaViewItem).ToList();

        return newList;
    }

    protected virtual MediaViewItem GetGalleryMediaViewItem(TeamGalleryMedia teamGalleryMedia)
    {
        var options = new List<MediaOptions>
        {
            MediaOptions.Share
        };

        // Edit and Delete are added only when CanEditTeam is explicitly true; null permissions
        // leave Share alone. Example: a photo seen by an editor gets Share, Edit, Delete, Save in
        // that order.
        if (Team.TeamPermissions?.CanEditTeam == true)
        {
            options.Add(MediaOptions.Edit);
            options.Add(MediaOptions.Delete);
        }

        // Only photos get Save, so videos carry Share plus the optional Edit and Delete.
        if (teamGalleryMedia is TeamGalleryPhoto photo)
        {
            options.Add(MediaOptions.Save);
            return GetPhotoMediaViewItem(photo, options);
        }

        return teamGalleryMedia switch
        {
            TeamGalleryVideo video => GetVideoMediaViewItem(video, options),
            _ => null
        };
    }

    protected virtual MediaViewItem GetPhotoMediaViewItem(TeamGalleryPhoto photo, List<MediaOptions> mediaOptions)
    {
        return new MediaViewItem
        {
            MediaId = photo?.Id.ToString(),
            MediaSource = photo?.Thumbnails?.Large,
            MediaThumbnail = photo?.Thumbnails?.Small,
            MediaTitle = string.Format(AppRes.PostedBy, photo?.UserName),
            MediaSubtitle = photo?.Description ?? string.Empty,
            MediaFormatType = MediaFormatType.Photo,
            MediaOptions = mediaOptions,
            ShareableLink = photo?.SelfLocation,
            GalleryId = photo.PhotoGalleryId,
            TapCommand = new AsyncLockedCommand<MediaViewItem>(GalleryViewItemSelected),
        };
    }

    protected virtual MediaViewItem GetVideoMediaViewItem(TeamGalleryVideo video, List<MediaOptions> mediaOptions)
    {
        // An uploaded-video wrapper is unwrapped so every field comes from the video returned by
        // the upload.
        if(video is GalleryUploadedVideo uploadedGalleryVideo)
        {
            video = uploadedGalleryVideo.UploadedVideo;
        }

        return new MediaViewItem
        {
            MediaId = video?.Id.ToString(),
            MediaSource = video?.Links?.Where(x => x.IsVideoFile()).FirstOrDefault(),
            MediaThumbnail = video?.Links?.Where(x => x.IsImageFile()).FirstOrDefault(),
            MediaTitle = string.Format(AppRes.PostedBy, video?.UserName),
            MediaSubtitle = video?.Description ?? string.Empty,
            MediaFormatIcon = ImageResourceManager.VideoWhite,
            MediaFormatType = MediaFormatType.Video,
            MediaOptions = mediaOptions,
            ShareableLink = video?.SelfLocation,
            GalleryId = video.VideoGalleryId,
            TapCommand = new AsyncLockedCommand<MediaViewItem>(GalleryViewItemSelected),
        };
    }

    protected virtual async Task<IEnumerable<TeamGalleryVideo>> GetGalleryVideos()
    {
        // Each video gallery is fetched concurrently and Task.WhenAll waits for all; items without
        // links are dropped, and duplicates by Id across galleries keep the first occurrence.
        var tasks = TeamGalleries?
        .Where(x => x is TeamVideoGallery)
        .Select(x => GetVideoGalleryPhotos(x))
        .ToList();

        var photoResults = await Task.WhenAll(tasks);
        var images = photoResults?.SelectMany(photoGallery => photoGallery)
            .Where(x => x.Links != null)
            .DistinctBy(x => x.Id);

        return images;
    }

    protected virtual async Task<IEnumerable<TeamGalleryPhoto>> GetGalleryPhotos()
    {
        var tasks = TeamGalleries?
        .Where(x => x is TeamPhotoGallery)
        .Select(x => GetPhotoGalleryPhotos(x))
        .ToList();

        var results = await Task.WhenAll(tasks);

        // Photos lacking a large thumbnail are dropped because that thumbnail is used as the
        // displayed source; duplicates by Id keep the first occurrence.
        return results?.SelectMany(photoGallery => photoGallery)
            .Where(x => !string.IsNullOrWhiteSpace(x.Thumbnails?.Large))
            .DistinctBy(x => x.Id);
    }

    protected virtual Task<List<TeamGalleryPhoto>> GetPhotoGalleryPhotos(TeamGallery teamGallery)
    {
        // The inherited forceUpdate flag is passed to the service unchanged.
        return TeamService.GetTeamPhotoGalleryAsync(teamGallery?.Id.ToString(), forceUpdate);
    }

    protected virtual Task<List<TeamGalleryVideo>> GetVideoGalleryPhotos(TeamGallery teamGallery)
    {
        return TeamService.GetTeamVideoGalleryAsync(teamGallery?.Id.ToString(), forceUpdate);
    }

    protected override void NavigateToMediaManagerPage(FileResult fileResult, bool isSelectingVideo)
    {
        //Getting the TeamGallery of the type we are selecting to upload. IE: if we are uploading a video, we need to find the TeamGallery of TeamVideoGallery type to associate it with the Team video upload response
        //Most teams wont have both galleries, but there is a setting in the web API to have a gallery of each type, thus why we are doing this
        var currentGallery = !isSelectingVideo ? TeamGalleries?.FirstOrDefault(x => x is TeamPhotoGallery) : TeamGalleries?.FirstOrDefault(x => x is TeamVideoGallery);

        // GalleryId falls back to 0 when no gallery of the chosen kind exists; the picked file's
        // local path serves as both thumbnail and source.
        var mediaItem = new MediaViewItem()
        {
            MediaTitle = fileResult?.FileName,
            MediaFormatType = isSelectingVideo ? MediaFormatType.Video : MediaFormatType.Photo,
            MediaThumbnail = fileResult?.FullPath,
            MediaSource = fileResult?.FullPath,
            GalleryId = currentGallery?.Id ?? 0
        };

        Navigation.NavigateTo(Routes.Instance.ManageMediaRoute, ManageMediaQueryProperty.Create(mediaItem), true);
    }

    public virtual void Receive(ReloadTeamGalleryMessage updatedMediaMessage)
    {
        // Only a message whose value is true reloads; false or null messages are ignored, and the
        // reload is queued on the main thread.
        if (updatedMediaMessage?.Value == true)
        {
            MainThread.BeginInvokeOnMainThread(() => ReloadPage());
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Unregistering before base disposal stops reload messages from reaching this view model
        // once it is disposed.
        WeakReferenceMessenger.Default.UnregisterAll(this);

        base.Dispose(disposing);
    }
}
