/*
 * Shows one team's news articles as a list of display rows. The team arrives as a navigation query
 * value under the key nameof(TSTeam), the same key TeamNewsQueryProperty.Create uses, and is
 * stored in Team. LoadPageAsync looks up the team's info through TeamService, fetches its articles
 * and turns each one into a TeamNewsArticleViewItem. Selecting a row passes that row and the team
 * on to the article page.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace LanvaNix.Features
{
    [QueryProperty(nameof(Team), nameof(TSTeam))]
    public partial class TeamNewsViewModel : BaseViewModel
    {
        protected TeamService TeamService { get; }

        public TeamNewsViewModel(TeamService teamService)
        {
            this.TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        }

        protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            // When Team is null a null id is passed, and when the returned info or its Id is null,
            // Items keeps its previous value and nothing is loaded.
            var teamInfo = await this.TeamService.TeamInfoAsync(this.Team?.TeamId(), false);
            if (teamInfo?.Id is not null)
            {
                // A fresh collection is assigned before filling, so each load starts empty instead
                // of appending to earlier results.
                this.Items = new ObservableCollection<TeamNewsArticleViewItem>();

                var articles = await this.TeamService.GetTeamNewsArticlesAsync(teamInfo?.Id.ToString(), 1000, 1);
                foreach (var article in articles)
                {
                    // A missing date falls back to the type's default value, so every row still
                    // gets a formatted string.
                    var newsDate = article?.NewsDate?.ToUniversalTime().ToLocalTime() ?? default;
                    // The pattern gives an abbreviated weekday and month, the day, the year, the
                    // word "at", then 12-hour time with an AM/PM marker.
                    var displayNewsDate = newsDate.ToString("ddd, MMM d, yyyy 'at' hh:mm tt");

                    this.Items.Add(new TeamNewsArticleViewItem()
                    {
                        NewsArticle = article,
                        DisplayNewsDate = displayNewsDate,
                        PlaceholderLetters = teamInfo?.Name?.GetInitials(),
                        DisplayByAuthor = string.Format(Resources.Strings.AppRes.ByAutor, article?.Author),
                        ShowThumbnail = article?.Thumbnails?.Large is not null,
                    });
                }
            }
        }

        [ObservableProperty]
        private TSTeam team;

        [ObservableProperty]
        private ObservableCollection<TeamNewsArticleViewItem> items;

        [RelayCommand]
        protected virtual void NewsArticleSelected(TeamNewsArticleViewItem article)
        {
            Navigation.NavigateTo(Routes.Instance.TeamNewsArticleRoute, TeamNewsArticleQueryProperty.Create(article, this.Team), true);
        }

        [RelayCommand]
        protected virtual void NavigateBack()
        {
            Navigation.NavigateBack(null, "..");
        }
    }

    public static class TeamNewsQueryProperty
    {
        /// <summary>
        /// A null team yields null instead of a dictionary.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, object> Create(TSTeam team)
        {
            if (team is null)
            {
                return null;
            }

            return new System.Collections.Generic.Dictionary<string, object>
            {
                { nameof(TSTeam), team },
            };
        }
    }

    public class TeamNewsArticleViewItem : ViewItem
    {
        public TeamNewsArticle NewsArticle { get; set; }
        public string DisplayNewsDate { get; set; }
        public string PlaceholderLetters { get; set; }

        public string DisplayByAuthor { get; set; }
        public bool ShowThumbnail { get; set; }
    }
}
