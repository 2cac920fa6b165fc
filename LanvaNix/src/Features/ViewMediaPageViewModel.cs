/*
 * Shows one gallery photo or video, which arrives through navigation as MediaViewItem, and offers
 * that item's edit, delete, share and save options. LoadPageAsync copies the item's source, its
 * video flag and whether it has options into bindable properties. The edit command lists the
 * options in an action sheet and routes the choice to navigation, deletion, sharing, or an HTTP
 * download saved to the photo album. The view model registers with the weak messenger at
 * construction to receive MediaUpdatedMessage and announces deletions with MediaDeletedMessage.
 */
using System.Threading.Tasks;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Foundation;
using Microsoft.Maui.ApplicationModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using UIKit;

namespace LanvaNix.Features;

[QueryProperty(nameof(MediaViewItem), nameof(MediaViewItem))]
public partial class ViewMediaPageViewModel : BaseViewModel, IRecipient<MediaUpdatedMessage>
{
    #region Properties

    /// <summary>
    /// Set through the QueryProperty key "MediaViewItem" (built by ViewMediaQueryProperty) and
    /// replaced by Receive when an update message arrives.
    /// </summary>
    [ObservableProperty] private MediaViewItem mediaViewItem;

    [ObservableProperty] private string mediaSource;

    [ObservableProperty] private bool isVideo;

    [ObservableProperty] private bool hasMediaOptions;

    public TeamService TeamService { get; }

    #endregion

    #region Constructor

    public ViewMediaPageViewModel(TeamService teamService)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        // WeakReferenceMessenger holds only a weak reference, so this registration alone does not
        // keep the view model alive.
        WeakReferenceMessenger.Default.Register<MediaUpdatedMessage>(this);
    }

    #endregion

    #region Data Methods

    /// <summary>
    /// Overridden This is the main page loading and initialization method.
    /// </summary>
    protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // Without a navigated item there is nothing to show, so the bindable properties keep their
        // defaults.
        if (MediaViewItem is null) return Task.CompletedTask;

        // True for one or more options: [Edit, Share] gives true, and an empty list gives false.
        HasMediaOptions = MediaViewItem.MediaOptions.Count > 0;
        IsVideo = MediaViewItem?.MediaFormatType == MediaFormatType.Video;
        MediaSource = MediaViewItem.MediaSource;

        return Task.CompletedTask;
    }

    #endregion

    #region Helper Methods

    protected virtual void ShareMedia()
    {
        ShareUtil.ShareText(MediaViewItem?.ShareableLink);
    }

    [RelayCommand]
    protected virtual async Task EditMediaAsync()
    {
        // Enum values become their names, so MediaOptions.Delete shows as "Delete" and the chosen
        // label can be parsed straight back below.
        var menuMediaOptions = MediaViewItem.MediaOptions.Select(e => e.ToString());

        // A cancelled sheet or a label that is not a MediaOptions name makes TryParse fail, and
        // the command then does nothing.
        var result = Enum.TryParse(await Alerts.DisplayActionSheetAsync(null, null, null, menuMediaOptions.ToArray()), out MediaOptions selectedMedia);
        if (!result) return;

        switch (selectedMedia)
        {
            case MediaOptions.Edit:
                NavigateToEditMedia();
                break;
            case MediaOptions.Delete:
                await DeleteMediaAsync();
                break;
            case MediaOptions.Share:
                ShareMedia();
                break;
            case MediaOptions.Save:
                await DownloadAndSaveImageAsync();
                break;
        }
    }

    protected virtual async Task DownloadAndSaveImageAsync()
    {
        using var httpClient = new HttpClient();

        // Downloads the full media source, falling back to the thumbnail URL when the source is
        // null.
        var imageBytes = await httpClient.GetByteArrayAsync(MediaViewItem?.MediaSource ?? MediaViewItem?.MediaThumbnail);
        var imageSaved = false;

        MainThread.BeginInvokeOnMainThread(() => { imageSaved = SaveImageToiOSGallery(imageBytes); });

        if (imageSaved)
            await Toast.Make("Media Saved", ToastDuration.Short, 14).Show();
        else
            await Alerts.DisplayAlertAsync("Unable to Save Image");
    }

    protected virtual bool SaveImageToiOSGallery(byte[] imageBytes)
    {
        try
        {
            // Any exception while building the UIImage from the bytes or saving it is reported as
            // false rather than thrown.
            var image = new UIImage(NSData.FromArray(imageBytes));
            // An error the completion callback reports (the album refused the image) is returned
            // as a failed save.
            NSError saveError = null;
            image?.SaveToPhotosAlbum((image, error) => saveError = error);
            if (saveError != null) return false;
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    protected virtual async Task DeleteMediaAsync()
    {
        var result = await Alerts.DisplayActionAlertAsync(AppRes.Areyousure,
            AppRes.AreYouSureYouWantToDeleteThisFromTheGallery, AppRes.Delete);
        if (!result) return;

        ExecuteTaskWithLoading(async () =>
        {
            // The delete is awaited first, so if it throws, neither the message nor the navigation
            // back below runs.
            await TeamService.DeleteGalleryMediaItemAsync(MediaViewItem.MediaId, IsVideo);

            // Recipients are told only after the service call has completed.
            WeakReferenceMessenger.Default.Send(new MediaDeletedMessage(MediaViewItem));
            Navigation.NavigateBack();
        });
    }

    protected virtual void NavigateToEditMedia()
    {
        Navigation.NavigateTo(Routes.Instance.ManageMediaRoute,
            ManageMediaQueryProperty.Create(MediaViewItem));
    }

    #endregion

    #region Override Methods

    public virtual void Receive(MediaUpdatedMessage updatedMediaMessage)
    {
        // A null message or value is ignored; only a non-null item replaces MediaViewItem.
        if (updatedMediaMessage?.Value is { } item) MediaViewItem = item;
    }

    protected override void Dispose(bool disposing)
    {
        // Removes every messenger registration of this instance, including the MediaUpdatedMessage
        // one made in the constructor.
        WeakReferenceMessenger.Default.UnregisterAll(this);
        base.Dispose(disposing);
    }

    #endregion
}
