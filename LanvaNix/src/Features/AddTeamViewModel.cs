/*
 * Builds the add-team screen's list when the page loads: two action cards and a help footer, each
 * with a command that navigates somewhere else. LoadPageAsync fills Items synchronously and
 * returns a completed task, and the template selector then picks a view for each item by its type.
 * The commands are lambdas that capture the view model, so every navigation goes through its
 * Navigation.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features
{
    public partial class AddTeamViewModel : BaseViewModel
    {
        /// <summary>
        /// The toolkit generates an observable Items property from this field, so assigning a new
        /// collection notifies the bindings.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<BaseAddTeamItem> items;

        /// <summary>
        /// Generates NavigateBackCommand for the view's back action.
        /// </summary>
        [RelayCommand]
        protected virtual void NavigateBack()
        {
            Navigation.NavigateBack();
        }

        protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            // Each load assigns a fresh collection, so loading the page again doesn't append
            // duplicate entries.
            Items = new ObservableCollection<BaseAddTeamItem>();
            Items.Clear();

            // The search card is added first, then the create card, then the help footer, and the
            // collection keeps that insertion order.
            Items.Add(new AddTeamCardViewItem
            {
                ImageSource = ImageResourceManager.MagnifyingGlass,
                CardTitle = AppRes.TeamSearch,
                CardDescription = AppRes.TeamSearchCardDescription,
                ButtonText = AppRes.TeamSearchButtonText,
                ButtonCommand = new Command(() =>
                {
                    Navigation.NavigateTo(Routes.Instance.SearchTeamRoute, concatRoute: true);
                })

            });
            Items.Add(new AddTeamCardViewItem
            {
                ImageSource = ImageResourceManager.TeamRoster,
                CardTitle = AppRes.NewTeam,
                CardDescription = AppRes.CreateTeamCardDescription,
                ButtonText = AppRes.CreateTeam,
                ButtonCommand = new Command(() =>
                {
                    Navigation.NavigateTo(Routes.Instance.CreateOrEditTeamRoute, concatRoute: true);
                })
            });
            Items.Add(new AddTeamHelpItem
            {
                Line1Text = AppRes.StillLookingForMoreInformation,
                Line2Text = AppRes.TakeaLookAtOur,
                HyperLinkText = AppRes.HelpArticle,
                HyperLinkCommand = new Command(() =>
                {
                   NavigateToHelpWebView();
                })
            });

            return Task.CompletedTask;
        }

        /// <summary>
        /// This method is virtual so a subclass can change where the help link goes. It wraps the
        /// page title and the article address into a web view query.
        /// </summary>
        protected virtual void NavigateToHelpWebView()
        {
            Navigation.NavigateTo(Routes.Instance.Webview, 
                WebView.WebViewQueryProperty.Create(new WebView.WebViewItem {
                    Title = AppRes.FindAndFollowTeams,
                    Url = "https://mobile-help.lanvanix.com/en/articles/8284930-how-to-find-and-follow-teams"
                }),
        concatRoute: true);
        }
    }
}
