/*
 * Shows a single team message and lets the user trash it or reply to it. The static helper builds
 * the navigation query whose keys match the view model's QueryProperty attributes, so Shell fills
 * TeamMessageItem and Team before the page loads. LoadPageAsync sets the sender line and text
 * mode, builds the tab bar unless the message is in the trash, marks an unread message read and
 * asks the inbox list to reload. It then renders the body, either as a FormattedString of spans
 * for HTML or as a SpanLabel list for plain text. Moving to trash updates the message on the
 * server, asks the current folder to reload and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using HtmlAgilityPack;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix.Common;
using LanvaNix.Features.Chat.Models;
using LanvaNix.NativeBinding;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
    public static class ViewTeamMessageQueryProperty
    {
        /// <summary>
        /// Returns null when both arguments are null, otherwise a dictionary holding only the
        /// non-null ones. For example, a team with a null message gives one entry under "TSTeam".
        /// The keys must stay equal to the QueryProperty names on ViewTeamMessageViewModel.
        /// </summary>
        public static Dictionary<string, object>? Create(TSTeam? team, TeamMessageItem? teamMessageItem)
        {
            Dictionary<string, object>? dictionary = null;

            if (team is not null)
            {
                dictionary = new Dictionary<string, object>();
                dictionary.Add("TSTeam", team);
            }

            if (teamMessageItem is not null)
            {
                if (dictionary == null)
                {
                    dictionary = new Dictionary<string, object>();
                }

                dictionary.Add("TeamMessageItem", teamMessageItem);
            }

            return dictionary;
        }
    }

    [QueryProperty("TeamMessageItem", "TeamMessageItem")]
    [QueryProperty("Team", "TSTeam")]
    public partial class ViewTeamMessageViewModel : _Common.ViewModels.BaseViewModel
    {
        [ObservableProperty]
        private TeamMessageItem? teamMessageItem;

        [ObservableProperty]
        private TSTeam? team;

        [ObservableProperty]
        private string? messageSubject;

        [ObservableProperty]
        private string? messageFrom;

        [ObservableProperty]
        private TextType textType;

        [ObservableProperty]
        private HtmlWebViewSource? htmlSource;

        [ObservableProperty]
        private FormattedString? formattedString;

        [ObservableProperty]
        private TabBarActionModel? tabBarItems;

        [ObservableProperty]
        List<SpanLabel>? messageBodyText;


        protected TeamService TeamService { get; }

        public ViewTeamMessageViewModel(TeamService teamService)
        {
            TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        }

        /// <summary>
        /// Only the header, tab bar and read update are inside the try, so the body is still
        /// rendered after an error is reported through HandleError.
        /// </summary>
        protected override async Task LoadPageAsync(_Common.ViewModels.PageLoadArgs<_Common.ViewModels.NullDataLoadOptions> loadArgs)
        {
            try
            {
                IsLoading = true;

                MessageFrom = string.Format(
                   AppResourceManager["MessageFromX"].ToString(),
                   new object?[] { this.TeamMessageItem?.Value?.FromUser });

                // Any Mode other than "plaintext" in any letter case, including null, selects HTML
                // rendering.
                this.TextType = string.Equals(TeamMessageItem?.Value?.Mode, "plaintext", StringComparison.InvariantCultureIgnoreCase) ? TextType.Text : TextType.Html;

                // Messages already in the trash get no tab bar, so they offer neither trash nor
                // reply.
                if (!string.Equals(TeamMessageItem?.Value?.MailFolderName, AppRes.Trash, StringComparison.InvariantCultureIgnoreCase))
                {
                    SetTabBar();
                }

                // True only when the message is present and explicitly unread; a null message or
                // null Read skips the update.
                if (TeamMessageItem?.Value?.Read == false)
                {
                    var updateMessageRequest = new UpdateTeamMessage { Read = true };
                    await TeamService.UpdateTeamMessageAsync(TeamMessageItem?.Value?.Id ?? default, updateMessageRequest);

                    // The reload message lets the inbox list show the message as read.
                    WeakReferenceMessenger.Default.Send(new ReloadTeamMessagesFolder(FolderTypes.Inbox));
                }

            }
            catch (Exception ex)
            {
                base.HandleError(ex);
            }

            if (TextType == TextType.Html)
            {
                var doc = new HtmlDocument();
                var docContent = TeamMessageItem?.Value?.Body ?? string.Empty;
                // The entity is replaced before parsing, so non-breaking spaces reach the spans as
                // ordinary spaces.
                docContent = docContent.Replace("&nbsp;", " ");
                doc.LoadHtml(docContent);

                FormattedString = new FormattedString();

                // The walk visits every node in document order, so spans keep reading order. Only
                // anchors and text nodes produce spans.
                foreach (var node in doc.DocumentNode.DescendantsAndSelf())
                {
                    switch (node.Name)
                    {
                        case "a":
                            var href = node.Attributes["href"]?.Value;

                            // An anchor with no usable href adds no link. Its text is still added
                            // by the text case, because the ancestor test there only matches
                            // anchors with a non-blank href.
                            if (href == null || string.IsNullOrWhiteSpace(href))
                            {
                                continue;
                            }

                            AddHyperlink(node, href);
                            break;

                        case "#text":
                            // Text inside a linked anchor is already shown by its link span, and
                            // style or script source is not shown.
                            if (node.Ancestors().Any(a => a.Name == "style" || a.Name == "script" || (a.Name == "a" && !string.IsNullOrWhiteSpace(a.Attributes["href"]?.Value))))
                            {
                                break;
                            }

                            AddTextSpan(node);
                            break;
                    }
                }
            }
            else
            {
                // Plain text is split into text pieces and links for MessageBodyText, and
                // FormattedString is left untouched.
                var messageTextView = LabelLinksUtil.ExtractSubstringsAndLinks(TeamMessageItem?.Value?.Body ?? string.Empty);

                MessageBodyText = messageTextView;
            }

            IsLoading = false;

            await Task.CompletedTask;
        }

        private void AddTextSpan(HtmlNode node)
        {
            if (node.InnerText.Length < 4 || !node.InnerText.StartsWith(Uri.UriSchemeHttp))
            {
                FormattedString.Spans.Add(new Span { Text = node.InnerText });
            }
        }

        /// <summary>
        /// The link span shows the anchor's own text in blue and underlined. Tapping it opens the
        /// href with Browser.OpenAsync.
        /// </summary>
        private void AddHyperlink(HtmlNode node, string href)
        {
            var span = new Span
            {
                Text = node.InnerText,
                TextColor = Colors.Blue,
                TextDecorations = TextDecorations.Underline,
            };

            span.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command<string>(async (url) => await Browser.OpenAsync(url)),
                CommandParameter = href
            });

            FormattedString.Spans.Add(span);
        }

        /// <summary>
        /// Builds the bar only once, while TabBarItems is still null. It always has a trash action
        /// and a spacer, and gets a reply action only when the folder is the inbox.
        /// </summary>
        protected virtual void SetTabBar()
        {
            if (TabBarItems == null)
            {
                var tabBarItems = new System.Collections.ObjectModel.ObservableCollection<TabBarActionItem>
                {
                    new TabBarActionItem(false)
                    {
                        ActionItemImage = ImageResourceManager.TrashFillBlue,
                        ActionItemTitle = AppRes.Trash,
                        TapCommand = new Command(() => _ = Task.Run(MoveMessageToTrashAsync)),
                    },
                    new TabBarActionItem(false)
                    {
                        IsEmptySpace = true,
                    }
                };

                if (string.Equals(TeamMessageItem?.Value?.MailFolderName, AppRes.Inbox, StringComparison.InvariantCultureIgnoreCase))
                {
                    tabBarItems.Add(new TabBarActionItem(false)
                    {
                        ActionItemImage = ImageResourceManager.ReplyBlue,
                        ActionItemTitle = AppRes.Reply,
                        TapCommand = new Command(() =>
                        {
                            // Reply passes the same team and message on to the compose page.
                            Navigation.NavigateTo(
                                Routes.Instance.ComposeOrReplyTeamMessageRoute,
                                ComposeTeamMessageQueryProperty.Create(Team, TeamMessageItem),
                                true);
                        }),
                    });
                }

                // The bar model is assigned on the main thread because the UI binds to it.
                _ = MainThread.InvokeOnMainThreadAsync(() =>
                {
                    TabBarItems = new TabBarActionModel(tabBarItems);
                });
            }
        }

        [RelayCommand]
        protected virtual void ShowRecipients()
        {
            // Recipients with blank names are left out, and the rest are joined one per line. No
            // alert appears when none remain or the list is null.
            var recipients = TeamMessageItem?
                .Value?
                .Recipients?
                .Where(x => !string.IsNullOrWhiteSpace(x.Name))
                .Select(x => x.Name);

            if (recipients is not null && recipients.Any())
            {
                var names = string.Join("\n", recipients);

                _ = Alerts.DisplayAlertAsync(AppRes.EmailRecipients, names);
            }
        }

        [RelayCommand]
        protected virtual async Task MoveMessageToTrashAsync()
        {
            // Nothing changes unless the user confirms the action alert.
            if (await Alerts.DisplayActionAlertAsync(AppRes.Areyousure, AppRes.MoveMessageToTrashMessage, AppRes.Trash))
            {
                var updateMessage = new UpdateTeamMessage
                {
                    MailFolderName = FolderTypes.Trash.ToString(),
                    Read = true,
                };

                // The item is replaced with one wrapping the message the server returns after
                // moving it to the trash and marking it read.
                TeamMessageItem = new TeamMessageItem()
                {
                    Value = await TeamService.UpdateTeamMessageAsync(TeamMessageItem?.Value?.Id ?? default, updateMessage),
                };

                // The reload message refreshes the folder the user came from before the page is
                // left.
                WeakReferenceMessenger.Default.Send(new ReloadTeamMessagesFolder(FolderTypes.CurrentFolder));

                Navigation.NavigateBack();
            }
        }

        [RelayCommand]
        protected virtual void NavigateBack()
        {
            Navigation.NavigateBack();
        }
    }
}
