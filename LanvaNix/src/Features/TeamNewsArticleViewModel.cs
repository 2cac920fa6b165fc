/*
 * Backs a team news article page: Shell navigation fills Team and Article from query parameters
 * named TSTeam and TeamNewsArticleViewItem, as TeamNewsArticleQueryProperty.Create builds them. On
 * page load, a share button is added to the tab bar only when the article has a non-blank web URL.
 * The generated NavigateBackCommand sends the page back.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Resources;
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

[QueryProperty(nameof(Team), nameof(TSTeam))]
[QueryProperty(nameof(Article), nameof(TeamNewsArticleViewItem))]
public partial class TeamNewsArticleViewModel : BaseViewModel
{
    [ObservableProperty]
    private TSTeam team;

    [ObservableProperty]
    private TeamNewsArticleViewItem article;

    [ObservableProperty]
    private TabBarActionModel tabBarItems;

    protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // You can only share an article if you have a Web URL (see Share below)
        if (!String.IsNullOrWhiteSpace(Article.NewsArticle?.UrlString))
        {
            SetTabbar();
        }

        return Task.CompletedTask;
    }

    protected virtual void SetTabbar()
    {
        // TabBarItems is built once, so a later load that finds it already set does not rebuild it
        // and still shows a single share item.
        if (TabBarItems == null)
        {
            var tabBarItems = new ObservableCollection<TabBarActionItem>()
            {
                new TabBarActionItem(false)
                {
                    ActionItemImage = ImageResourceManager.ShareBlue,
                    TapCommand = new Command(() => ShareUtil.ShareText(Article.NewsArticle?.UrlString))
                }
            };

            // TabBarItems is an observable property bound by the view, so its change notification
            // is raised on the main thread.
            MainThread.InvokeOnMainThreadAsync(() => TabBarItems = new TabBarActionModel(tabBarItems));
        }
    }

    [RelayCommand]
    protected virtual void NavigateBack()
    {
        // Needed in case we navigated here from URL and didn't navigate backwards
        Navigation.NavigateBack(null, "..");
    }
}
