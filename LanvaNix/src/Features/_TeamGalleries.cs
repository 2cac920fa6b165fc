/*
 * Loads a team's photo and video galleries side by side and merges them into the shared
 * allGalleries list. It keeps one entry per GalleryConnectionId, sorts the entries by creation
 * date and shows them as rows, or as a single placeholder row when there are none. Tapping a row
 * sends every gallery with that connection id, plus the team, to the gallery route.
 * GallerySelected reads allGalleries, so it depends on a load having run first. The team arrives
 * through the "TSTeam" query key that TeamGalleriesQueryProperty produces.
 */
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Resources.Strings;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.Utils.Extensions;
using LanvaNix._Common.ViewModels;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Common;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;

namespace LanvaNix.Features
{
    public static class TeamGalleriesQueryProperty
    {
        public static Dictionary<string, object> Create(TSTeam team)
        {
            // A null team yields null, so the page gets no query parameters.
            if (team != null)
            {
                return new Dictionary<string, object> {
                    { "TSTeam", team }
                };

            }
            return null;
        }
    }



    [QueryProperty(nameof(Team), "TSTeam")]
    public partial class TeamGalleriesViewModel : BaseViewModel
    {
        [ObservableProperty]
        TSTeam team;

        [ObservableProperty]
        ObservableCollection<ViewItem> items;

        protected List<TeamGallery> allGalleries;
        protected TeamService TeamService { get; }

        public TeamGalleriesViewModel(

            TeamService teamService   
            )
        {
            
            
            TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
           
        }

        protected override async Task LoadPageAsync(
            PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            // A new collection on each load keeps a reload from adding rows after the previous
            // ones.
            Items = new ObservableCollection<ViewItem>();

            var getPhotoGallerientsTask = TeamService
                .GetTeamPhotoGalleriesAsync(Team?.OriginatorId,"team_instance", false);

            var getViedoGalleriesTask = TeamService
                .GetTeamVideoGalleriesAsync(Team?.OriginatorId, "team_instance",false);

            // Both requests run at the same time; if either fails, the await throws and Items
            // stays as the empty collection created above.
            await Task.WhenAll(new Task[]{getPhotoGallerientsTask, getViedoGalleriesTask });

            // A service that returns null is treated as returning no galleries.
            var photoGalleries = getPhotoGallerientsTask?.Result ?? new List<TeamPhotoGallery>();
            var videoGalleries = getViedoGalleriesTask?.Result ?? new List<TeamVideoGallery>();

             // Photos are added before videos, so within a duplicated connection id the first
             // photo gallery, if there is one, is the one kept.
             allGalleries = new List<TeamGallery>();
            allGalleries.AddRange(photoGalleries);
            allGalleries.AddRange(videoGalleries);

            var allUniqueGalleries = FilterAllUniqueGalliersIntoOneList();

            if (allUniqueGalleries == null || allUniqueGalleries.Count == 0)
            {
                Items.Add(new EmptyGalleriesViewItem());
            }
            else
            {
                allUniqueGalleries.ForEach(x =>
                {
                    Items.Add(GetTeamGalleryViewItem(x));
                });
            }
        }

        protected virtual List<TeamGallery> FilterAllUniqueGalliersIntoOneList()
        {
            // Example: galleries [photo 5, photo 7, video 5] give unique ids {7}, so the list
            // starts as [photo 7]; group 5 then adds its first member, photo 5, for [photo 7,
            // photo 5] before sorting.
            var uniqueConnectionIds = allGalleries
                .GroupBy(gallery => gallery.GalleryConnectionId)
                .Where(group => group.Count() == 1)
                .Select(group => group.Key);

            // Get the result list containing galleries with unique GalleryConnectionIds
            List<TeamGallery> uniqueGalleries = allGalleries.Where(gallery => uniqueConnectionIds.Contains(gallery.GalleryConnectionId)).ToList();

            // Add the first gallery of each duplicated connection id to the result list
            var duplicateGalleries = allGalleries
                .GroupBy(gallery => gallery.GalleryConnectionId)
                .Where(group => group.Count() > 1)
                .Select(group => group.FirstOrDefault());

            if (duplicateGalleries != null)
            {
                uniqueGalleries.AddRange(duplicateGalleries);
            }

            // Photo galleries sort by CreatedOn and video galleries by CreatedAt; any other type
            // gets a null key, and null keys sort first.
            uniqueGalleries = uniqueGalleries.OrderBy(gallery =>
            {
                var photoGallery = gallery as TeamPhotoGallery;
                if (photoGallery == null)
                {
                    var videoGallery = gallery as TeamVideoGallery;
                    return videoGallery?.CreatedAt;
                }
                return photoGallery?.CreatedOn;
          
                }).ToList();  // Sort from earliest to latest

            return uniqueGalleries;
        }

        

        protected virtual TeamGalleryViewItem GetTeamGalleryViewItem(TeamGallery teamGallery)
        {
          
            // Dates show the full month name, a two-digit day and a four-digit year; other gallery
            // types get an empty string, so the label ends as AppRes.LastUpdated followed by a
            // space.
            var lastUpdated = teamGallery is TeamPhotoGallery ph ? $"{ph?.UpdatedOn:MMMM dd, yyyy}" :
                                teamGallery is TeamVideoGallery vg ? $"{vg?.UpdatedAt:MMMM dd, yyyy}" : string.Empty;
            // The primary gallery is shown under the shared all-photos-and-videos title instead of
            // its own name.
            var galleryName = teamGallery?.Primary == true ? AppRes.AllPhotosAndVideos : teamGallery?.Name;
          
            var galleryItem = new TeamGalleryViewItem
            {
                GalleryName = galleryName,
                LastUpdated = AppRes.LastUpdated + " " + lastUpdated,
                GalleryConnectionId = teamGallery?.GalleryConnectionId ?? 0,
                TapCommand = new AsyncLockedCommand<TeamGalleryViewItem>(GallerySelected)
            };

            return galleryItem;
        }


        private async Task GallerySelected(TeamGalleryViewItem selectedGallery)
        {
            // Gathers every gallery with the tapped connection id, including the duplicates the
            // filter dropped, so the next page gets both the photo and the video gallery of one
            // connection.
            var galleries = allGalleries.Where(x=> x.GalleryConnectionId == selectedGallery.GalleryConnectionId).ToList();

            await Navigation.NavigateToAsync(Routes.Instance.TeamGalleryRoute, TeamGalleryQueryProperty.Create(galleries ,Team), true);
        }

    }

    public class TeamGalleriesItemTemplateSelector : BaseDataTemplateSelector
    {
        public DataTemplate TeamGalleryViewTemplate { get; set; }
        public DataTemplate EmptyGalleriesViewItemTemplate { get; set; }

        public TeamGalleriesItemTemplateSelector()
        {
            
        }

        /// <summary>
        /// Placeholder rows and gallery rows each get their own template; any other item falls back
        /// to the base selector.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is EmptyGalleriesViewItem)
            {
                return EmptyGalleriesViewItemTemplate;
            }
            else if (item is TeamGalleryViewItem)
            {
                return TeamGalleryViewTemplate;
            }
            return base.OnSelectTemplate(item, container);
        }
    }

    public class EmptyGalleriesViewItem : ViewItem
    {
        public string GalleryImage => ImageResourceManager.Instance.TeamGallery;
        public string NoGalleries => AppRes.NoGalleries;
    }

    public partial class TeamGalleryViewItem : ViewItem
    {
        [ObservableProperty]
        string galleryName;

        [ObservableProperty]
        string lastUpdated;

        /// <summary>
        /// This is the key GallerySelected matches against allGalleries; it is 0 when the row was
        /// built from a null gallery.
        /// </summary>
        public int GalleryConnectionId { get; set; } = 0;
    }

    public class ReloadTeamGalleryMessage : CommunityToolkit.Mvvm.Messaging.Messages.ValueChangedMessage<bool>
    {
        /// <summary>
        /// The flag is passed through as the message's Value.
        /// </summary>
        public ReloadTeamGalleryMessage(bool reOpenActiveDialog) : base(reOpenActiveDialog)
        {
        }
    }
}
