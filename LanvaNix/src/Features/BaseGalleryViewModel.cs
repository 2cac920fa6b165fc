/*
 * Loads the media items for a gallery page and publishes them to the bound collection on the main
 * thread. It also lets the user pick an image or video to upload. LoadPageAsync calls the
 * overridable SetGalleryViewItemsAsync, then SetTabBar, then swaps in a new collection and toggles
 * the empty view. A load failure is rethrown as a user-facing exception only after the empty state
 * is set. Uploading runs ExecuteUploadingMedia, then SelectMediaTypeAlertAsync (only when both
 * kinds are allowed), then GetSelectedMediaFileResult, then NavigateToMediaManagerPage. A
 * MediaDeletedMessage sets forceUpdate and reloads the page.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using System.Collections.ObjectModel;
using LanvaNix.Library.Exceptions;

namespace LanvaNix.Features;

public partial class BaseGalleryViewModel : BaseViewModel, IRecipient<MediaDeletedMessage>
{
    [ObservableProperty] ObservableCollection<MediaViewItem> galleryItems;
    [ObservableProperty] string galleryTitle;
    [ObservableProperty] string galleryDescription;
    [ObservableProperty] bool showEmptyGalleryView;
    [ObservableProperty] bool canUploadMedia;
    [ObservableProperty] TabBarActionModel tabBarItems;
    /// <summary>
    /// Set from each load's ForceDataLoad and forced to true by a deletion message, so derived
    /// SetGalleryViewItemsAsync overrides can read it to decide whether to refetch.
    /// </summary>
    protected bool forceUpdate;
    /// <summary>
    /// These two flags choose the upload flow: videos only, photos only, or a prompt when both are
    /// true. Both default to false, in which case a photo is requested.
    /// </summary>
    protected bool areVideoAllowed;
    protected bool arePhotosAllowed;
    public TeamService TeamService { get; }
    
    public BaseGalleryViewModel(TeamService teamService)
    {
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));

        GalleryTitle = string.Empty;
        GalleryDescription = AppRes.Gallery;
        ShowEmptyGalleryView = false;
        // The registration is weak, so the messenger does not keep this view model alive, and
        // Dispose removes it explicitly.
        WeakReferenceMessenger.Default.Register<MediaDeletedMessage>(this);
    }

    protected async override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        forceUpdate = loadArgs.ForceDataLoad;
        // The error is captured rather than thrown at once, so the collection and empty view are
        // still updated before the exception propagates.
        Exception? galleryError = null;
        List<MediaViewItem>? galleryItems = null;
        try
        {
            galleryItems = await SetGalleryViewItemsAsync();
        }
        catch (Exception ex)
        {
            galleryError = ex;
        }
        SetTabBar();

        MainThread.BeginInvokeOnMainThread(() =>
        {
            // A null or empty result, including after an error, yields a fresh empty collection
            // and shows the empty-gallery view.
            if(galleryItems is not null && galleryItems.Count > 0)
            {
                // A new collection is assigned instead of mutating the old one, so the generated
                // property raises a change notification for bindings.
                GalleryItems = new ObservableCollection<MediaViewItem>(galleryItems);
                ShowEmptyGalleryView = false;
            }
            else
            {
                GalleryItems = new ObservableCollection<MediaViewItem>();
                ShowEmptyGalleryView = true;
            }
        });
        
        if(galleryError is not null)
        {
            throw new UserFriendlyException("Unable to Load Gallery", 
                                            "An error occurred while loading the team gallery.",
                                            galleryError);
        }
    }

    protected virtual Task<List<MediaViewItem>> SetGalleryViewItemsAsync()
    {
        // The base returns an empty list, so a gallery that does not override this shows the empty
        // view.
        return Task.FromResult<List<MediaViewItem>>(new ());
    }

    protected virtual void SetTabBar()
    {
        // Builds the tab bar only when uploads are allowed and no bar exists yet, giving a single
        // plus button wired to the upload flow.
        if(CanUploadMedia && TabBarItems is null)
        {
            var items = new ObservableCollection<TabBarActionItem>()
            {
                new TabBarActionItem(false)
                {
                    ActionItemImage = ImageResourceManager.PlusBlue,
                    TapCommand = new Command(ExecuteUploadingMedia)
                }
            };
            // The returned task is discarded, and the property is assigned later on the main
            // thread.
            _ = MainThread.InvokeOnMainThreadAsync(() =>
            {
                TabBarItems = new TabBarActionModel(items);
            });
        }
    }

    protected virtual void ExecuteUploadingMedia()
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                // With only one kind allowed, no prompt is shown: videos are requested if they are
                // allowed, otherwise photos.
                var isAddingVideo = areVideoAllowed;
                if (areVideoAllowed && arePhotosAllowed)
                {
                    var imageOrVideo = await SelectMediaTypeAlertAsync();
                    // A null result, from a dismissed sheet or an unrecognized button, cancels the
                    // upload.
                    if (string.IsNullOrEmpty(imageOrVideo))
                    {
                        return;
                    }
                    // This compares localized button text, so the returned string must equal
                    // AppRes.Video exactly to select video.
                    isAddingVideo = imageOrVideo == AppRes.Video;
                }

                var fileResult = await GetSelectedMediaFileResult(isAddingVideo);

                if (fileResult is not null)
                {
                    NavigateToMediaManagerPage(fileResult, isAddingVideo);
                }
            }
            catch (Exception ex)
            {
                // Nothing awaits this lambda, so errors are handled here instead of reaching the
                // caller.
                HandleError(ex);
            }
        });
    }

    protected virtual void NavigateToMediaManagerPage(FileResult fileResult, bool isSelectingVideo)
    {
        Navigation.NavigateTo(Routes.Instance.ManageMediaRoute, concatRoute: true);
    }

    protected virtual async Task<FileResult?> GetSelectedMediaFileResult(bool isSelectingVideo)
    {
        return await MediaSelectionUtil.GetSelectedMediaFileResultAsync(isSelectingVideo);
    }

    protected virtual async Task<string?> SelectMediaTypeAlertAsync()
    {
        // The same array is used both to display the options and to validate the answer.
        var buttonOptions = new string[] { AppRes.Image, AppRes.Video };

        var selectedMediaTypeResponseKey = await Alerts.DisplayActionSheetAsync(AppRes.SelectMediaType,
                                                                                cancel: null,
                                                                                destruction: null,
                                                                                buttonOptions);

        // Returns the chosen label only if it is one of the offered options; anything else becomes
        // null.
        return buttonOptions.Contains(selectedMediaTypeResponseKey) ? selectedMediaTypeResponseKey : null;
    }

    protected Task GalleryViewItemSelected(MediaViewItem mediaViewItem)
    {
        // Appends the media viewer route to the current route and passes the item as query
        // properties.
        return Navigation.NavigateToAsync(Routes.Instance.ViewMediaPageRoute,
                                          ViewMediaQueryProperty.Create(mediaViewItem), concatRoute: true);
    }

    public virtual void Receive(MediaDeletedMessage deletedMediaMessage)
    {
        forceUpdate = true;
        ReloadPage();
    }

    protected override void Dispose(bool disposing)
    {
        // Removes every message registration for this instance before base disposal.
        WeakReferenceMessenger.Default.UnregisterAll(this);
        base.Dispose(disposing);
    }
}
