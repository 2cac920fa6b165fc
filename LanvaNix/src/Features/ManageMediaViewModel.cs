/*
 * View model that either edits the description of an existing gallery item or uploads a new photo
 * or video with a description. The page sets ViewManager, LoadPageAsync builds the description
 * entry from MediaViewItem and asks the page to add its save button, and SaveMedia then branches
 * on whether MediaViewItem already has a MediaId. An upload runs three steps in order: get a
 * signed URL for a generated S3 key, PUT the file there, then register the media with the back end
 * and broadcast a gallery reload.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Http;
using LanvaNix._Common.Http.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;

using LanvaNix.ExtensionMethods;
using LanvaNix.Features.Media;
using LanvaNix.ResourceDictionariesAndStyles;
using LanvaNix.RouteExtensions;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix.Services.Settings;
using System;
using System.Linq;
using System.Threading.Tasks;
using c = LanvaNix.Features;
using rs = LanvaNix.Resources.Strings;
using up = LanvaNix._Common.Utils.Navigation;
using System.Net.Http.Headers;
using LanvaNix._Common.Http.Models.GraphQL;

namespace LanvaNix.Features;

[QueryProperty(nameof(MediaViewItem), nameof(MediaViewItem))]
public partial class ManageMediaViewModel : BaseViewModel
{
    /// <summary>
    /// Set by the page's constructor and cleared in Dispose; used only to refresh the toolbar and
    /// title.
    /// </summary>
    public ManageMediaPage? ViewManager { get; set; }
    public TeamService TeamService { get; }

    /// <summary>
    /// Filled from the navigation query parameter of the same name, as ManageMediaQueryProperty
    /// builds it.
    /// </summary>
    [ObservableProperty] MediaViewItem mediaViewItem;
    [ObservableProperty] GenericEntryViewItem mediaDescriptionViewItem;

    protected bool IsEditingMedia
    {
        // A blank or whitespace MediaId means the item is not yet uploaded, so saving takes the
        // upload path.
        get => !string.IsNullOrWhiteSpace(MediaViewItem.MediaId);
    }

    public ManageMediaViewModel(
        TeamService teamService)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
    }

    protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // The entry starts with the current subtitle, or empty for new media; its Value is
            // read back when saving.
            MediaDescriptionViewItem = new GenericEntryViewItem()
            {
                Title               = rs.AppRes.Description,
                Value               = MediaViewItem?.MediaSubtitle ?? string.Empty,
                Placeholder         = rs.AppRes.Description,
                ShowMessageError    = false
            };

            ViewManager?.UpdateTitle();
        });

        return Task.CompletedTask;
    }

    #region Events
    protected override void Dispose(bool disposing)
    {
        // Drops the page reference so the view model no longer holds the page after disposal.
        ViewManager = null;

        base.Dispose(disposing);
    }
    #endregion Events


    [RelayCommand]
    public virtual void SaveMedia()
    {
        // The chosen task starts here, before ExecuteTaskWithLoading receives the lambda that
        // returns it.
        var task = IsEditingMedia ? EditMediaAsync() : UploadNewMediaAsync();
        ExecuteTaskWithLoading(() => task);
    }


    #region Private methods
    protected virtual async Task EditMediaAsync()
    {
        var newDescription = MediaDescriptionViewItem?.Value;
        // The comparison ignores case, so changing only letter case counts as no change and
        // nothing is sent.
        if ((MediaViewItem?.MediaSubtitle).EqualsIgnoreCase(newDescription))
        {
            // No change in data
            up.NavigateBack(ViewMediaQueryProperty.Create(MediaViewItem));
            return;
        }

        // Videos carry the description under UploadedVideo and photos under GalleryPhoto; only the
        // description is set, and the media id is passed separately.
        BaseGalleryMediaRequest reqBody = MediaViewItem?.MediaFormatType == MediaFormatType.Video ?
            new GalleryVideoMediaRequest
            {
                UploadedVideo = new GalleryMedia { Description = newDescription }
            } :
            new GalleryPhotoMediaRequest
            {
                GalleryPhoto = new GalleryMedia { Description = newDescription }
            };

        await TeamService.UpdateGalleryMediaAsync(reqBody, MediaViewItem.MediaId);

        // Updated only after the server call returns, so the view page gets the new subtitle when
        // navigating back.
        MediaViewItem.MediaSubtitle = newDescription;

        // Invalidate team gallery
        WeakReferenceMessenger.Default.Send(new ReloadTeamGalleryMessage(reOpenActiveDialog: true));

        up.NavigateBack(ViewMediaQueryProperty.Create(MediaViewItem));
    }

    protected virtual async Task UploadNewMediaAsync()
    {
        bool isVideo = MediaViewItem?.MediaSource?.IsVideoFile() ?? false;
        bool isGif = MediaViewItem?.MediaSource?.IsGifFile() ?? false;

        // Example: a photo gets a key like tmp_photo/ followed by a 36-character hyphenated GUID,
        // which is also the file name sent to the back end.
        var s3GalleryType = isVideo ? "tmp_video" : "tmp_photo";
        var fileName = Guid.NewGuid().ToString();
        var s3Key = $"{s3GalleryType}/{fileName}";

        // first get the signed s3 url from our back-end
        var signedUrl = await GetS3SignedURLAsync(s3Key);

        // put the file to the location
        await PutMediaAWSAsync(signedUrl, isVideo, isGif);

        // call our back-end to get the team gallery & gallery media
        await GetTeamGalleryMediaAsync(isVideo, s3Key, fileName);

        // Goes back with no query parameters, unlike the edit path, which passes the item to the
        // view page.
        up.NavigateBack(default);
    }

    protected virtual async Task<string> GetS3SignedURLAsync(string s3Key)
    {
        var response = await TeamService.PostS3SignedUrlAsync(s3Key);
        return response.SignedUrl;
    }

    protected virtual async Task PutMediaAWSAsync(string signedUrl, bool isVideo, bool isGif)
    {
        // A missing MediaSource becomes an empty path, which File.OpenRead rejects with an
        // exception.
        Stream stream = File.OpenRead(MediaViewItem.MediaSource ?? string.Empty);
        if (!isVideo)
        {
            // Photos, GIFs included, are rewound and compressed with quality 100 and maxSize 1920;
            // videos are sent unchanged.
            stream.Position = 0;
            stream = await ImageCompressorV2.CompressImageAsync(stream, quality: 100, maxSize: 1920);
        }

        using var httpClient = new HttpClient();
        using var content = new StreamContent(stream);

        // The content type follows the same flags: mp4 for videos, gif for GIFs, otherwise jpeg.
        var contentType = isVideo ? "video/mp4" :
            isGif ? "image/gif" : "image/jpeg";

        content.Headers.ContentType = new MediaTypeHeaderValue(contentType);

        var response = await httpClient.PutAsync(signedUrl, content);
        stream.Dispose();

        // A non-success status stops the save before the back end is told about the media.
        if (!response.IsSuccessStatusCode)
        {
            throw new ArgumentException("Error Uploading to AWS");
        }
    }

    protected virtual async Task GetTeamGalleryMediaAsync(bool isAddingTeamVideo, string s3Key, string fileName)
    {
        // The body reuses the S3 key and file name from the upload step.
        var requests = GetBodyRequests(isAddingTeamVideo, s3Key, fileName);

        // get the uploaded media from our back-end
        var uploadedMedia = await PostAndGetTeamMediaAsync(requests);

        // Invalidate team gallery
        WeakReferenceMessenger.Default.Send(new ReloadTeamGalleryMessage(reOpenActiveDialog: true));
    }

    protected virtual BaseGalleryMediaRequest GetBodyRequests(
        bool isVideo,
        string s3Key,
        string fileName)
    {
        var description = MediaDescriptionViewItem?.Value;
        // Without a MediaViewItem this is null rather than text.
        var galleryId = MediaViewItem?.GalleryId.ToString();

        var galleryMedia = new GalleryMedia
        {
            Filename        = fileName,
            Description     = description,
            S3Key           = s3Key,
        };  

        if (!isVideo)
        {
            return new GalleryPhotoMediaRequest
            {
                PhotoGalleryId  = galleryId,
                GalleryPhoto             = galleryMedia,
            };
        }
        else
        {
            return new GalleryVideoMediaRequest
            {
                VideoGalleryId  = galleryId,
                UploadedVideo   = galleryMedia,
            };
        }   
    }

    protected virtual async Task<TeamGalleryMedia?> PostAndGetTeamMediaAsync(BaseGalleryMediaRequest body)
    {
        var teamGalleryMedia = await TeamService.PostGalleryMediaAsync(body);

        return teamGalleryMedia;
    }

    #endregion Private methods
}
