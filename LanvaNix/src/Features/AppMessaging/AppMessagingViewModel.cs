/*
 * Routes incoming app links and push notifications to screens and sign-in actions. The constructor
 * subscribes to the link and push services' events, and Dispose removes those handlers. Each
 * opened link or received message is handed to the state coordinator. The coordinator runs the
 * matching handler once, after the app is ready and, where required, after the user is
 * authenticated. The handlers pick a case from the link type or message type and call the
 * navigation helpers, which load a team, event or chat channel inside a loading task before
 * navigating. Errors raised by either service go to HandleError.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.ApplicationModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.Features.Chat;
using LanvaNix.Library.Application;
using LanvaNix.Library.Exceptions;
using LanvaNix.Services;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services.AppLinks.Models;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Models;
using LanvaNix.Services.Notifications;
using LanvaNix.Services.Notifications.Messages;
using LanvaNix.Services.Salesforce;

namespace LanvaNix.Features.AppMessaging;

public class AppMessagingViewModel : BaseViewModel
{
    /// <summary>
    /// The service dependencies are set once in the constructor, each checked for null, and are
    /// protected so subclasses that override the virtual handlers can use them.
    /// </summary>
    protected readonly StateCoordinator stateCoordinator;
    protected readonly IAppLinkService appLinkService;
    protected readonly IPushMessageService pushMessageService;
    protected readonly AuthenticationService authService;
    protected readonly TeamService teamService;
    protected readonly CalendarService calendarService;
    protected readonly IChatService chatService;
    protected readonly IQuanenoService quanenoService;

    #region AppLinks

    /// <summary>
    /// Queues HandleAppLink instead of running it directly, so a link opened during startup waits
    /// until the app state is Ready. For link types where NeedsAuthentication is true, it also
    /// waits for an authenticated user. AccountActivation and MagicLink links only wait for Ready,
    /// because their handlers are what sign the user in.
    /// </summary>
    private void OnAppLinkOpened(object sender, AppLink appLink)
    {
        // Add .RunOnce() so we don't process it multiple times
        stateCoordinator.RunOnceWhen(
            action: () => HandleAppLink(appLink),
            configure: builder => 
            {
                builder.WithAppState(AppState.Ready);
                if (appLink.Link.NeedsAuthentication())
                    builder.WithUserState(UserState.Authenticated);
            },
            taskName: "Handle App Link"
        );
    }

    private void HandleAppLink(AppLink appLink)
    {
        // Path variables are read up front for every link type; each is null when PathVars is
        // null, and the cases below use only the ones they need.
        var teamId = appLink.Query.PathVars?.GetParamValue("TeamId");
        var eventId = appLink.Query.PathVars?.GetParamValue("EventId");
        var chatId = appLink.Query.PathVars?.GetParamValue("ChatId");
        var token = appLink.Query.PathVars?.GetParamValue("Token");

        // Link types without a case here are ignored.
        switch (appLink.Link)
        {
            case LinkType.Account:
                Navigation.NavigateTo(Routes.Instance.AccountRoute);
                break;
            case LinkType.AccountActivation:
                CompleteAccountActivation(token);
                break;
            case LinkType.App:
                Navigation.NavigateTo(Routes.Instance.MainPageRoute);
                break;
            case LinkType.Chat:
                OpenChatDetails(teamId, chatId);
                break;
            case LinkType.Event:
                // Event links fall back to the team_id query parameter when the path carries no
                // TeamId.
                teamId ??= appLink.Query.QueryParams?.GetParamValue("team_id");
                OpenEventDetails(teamId, eventId);
                break;
            case LinkType.RalradexEvent:
                teamId ??= appLink.Query.QueryParams?.GetParamValue("team_ids[]");
                break;
            case LinkType.Game:
                // Game links reuse the event screen, taking the EventId path variable or, when
                // that is null, the GameId path variable.
                OpenEventDetails(teamId, eventId ?? appLink.Query.PathVars?.GetParamValue("GameId"));
                break;
            case LinkType.MagicLink:
                CompleteMagicLinkSignIn(token);
                break;
            case LinkType.ReportProblem:
                Navigation.NavigateTo(Routes.Instance.Settings);
                break;
            case LinkType.Team:
                OpenTeamDetails(teamId);
                break;
            case LinkType.UserSchedule:
                Navigation.NavigateTo(Routes.Instance.SchedulesRoute);
                break;
        }
    }

    /// <summary>
    /// Failures reported by the link service are passed to HandleError rather than rethrown into
    /// the service's event call.
    /// </summary>
    private void OnAppLinkError(object sender, Exception ex)
    {
        HandleError(ex);
    }
    #endregion // AppLinks

    public AppMessagingViewModel(
        StateCoordinator stateCoordinator,
        IAppLinkService appLinkService,
        IPushMessageService pushMessageService,
        AuthenticationService authService,
        TeamService teamService,
        CalendarService calendarService,
        IChatService chatService,
        IQuanenoService quanenoService)
    {
        // Each dependency is required; a null argument throws ArgumentNullException before any
        // event is subscribed, so a failed construction leaves no handlers attached.
        this.stateCoordinator = stateCoordinator ?? throw new ArgumentNullException(nameof(stateCoordinator));
        this.appLinkService = appLinkService ?? throw new ArgumentNullException(nameof(appLinkService));
        this.pushMessageService = pushMessageService ?? throw new ArgumentNullException(nameof(pushMessageService));
        this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
        this.teamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        this.calendarService = calendarService ?? throw new ArgumentNullException(nameof(calendarService));
        this.chatService = chatService ?? throw new ArgumentNullException(nameof(chatService));
        this.quanenoService = quanenoService ?? throw new ArgumentNullException(nameof(quanenoService));

        // Subscribe to app links & push messages
        this.appLinkService.AppLinkOpened += OnAppLinkOpened;
        this.appLinkService.AppLinkError += OnAppLinkError;
        this.pushMessageService.MessageReceived += OnPushMessageReceived;
        this.pushMessageService.MessageError += OnPushMessageError;
    }

    /// <summary>
    /// Removes the four handlers added in the constructor so the services no longer hold references
    /// to this view model or call into it after disposal. This happens whatever the value of
    /// disposing.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        appLinkService.AppLinkOpened -= OnAppLinkOpened;
        appLinkService.AppLinkError -= OnAppLinkError;
        pushMessageService.MessageReceived -= OnPushMessageReceived;
        pushMessageService.MessageError -= OnPushMessageError;

        base.Dispose(disposing);
    }

    #region Notifications

    /// <summary>
    /// Sets the app badge count to zero through BeginInvokeOnMainThread, which queues the call onto
    /// the main thread when invoked from elsewhere. It then starts RecomputeNotificationCountAsync
    /// on the thread pool without awaiting it.
    /// </summary>
    protected virtual void UpdateNotificationCount()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            Badge.Default.SetCount(0);
        });
        Task.Run(RecomputeNotificationCountAsync);
    }

    protected Task RecomputeNotificationCountAsync()
    {
        return Task.CompletedTask;
    }
    #endregion // Notifications

    #region Navigation

    /// <summary>
    /// Does nothing for a null id; otherwise it fetches the team inside a loading task and
    /// navigates only when the team is found.
    /// </summary>
    protected virtual void OpenTeamDetails(string teamId)
    {
        if (teamId == null) return;
        ExecuteTaskWithLoading(async () =>
        {
            var team = await teamService.GetTeamByIdAsync(teamId);
            if (team != null)
                Navigation.NavigateTo(Routes.Instance.TeamDetailsRoute, TeamDetailsQueryProperty.Create(team));
        });
    }

    /// <summary>
    /// Both ids are required because the calendar lookup is keyed by team and event; when no event
    /// comes back, the current page stays in place.
    /// </summary>
    protected virtual void OpenEventDetails(string teamId, string eventId)
    {
        if (teamId == null || eventId == null) return;
        ExecuteTaskWithLoading(async () => 
        {
            var e = await calendarService.GetCalendarEventByIdAsync(teamId, eventId);
            if (e != null)
                Navigation.NavigateTo(Routes.Instance.EventDetailsRoute, EventDetailsQueryProperty.Create(e));
        });
    }

    /// <summary>
    /// Needs a team id and a signed-in user with a Uuid; if either is missing, nothing happens. The
    /// channel is looked up by that user and team.
    /// </summary>
    protected virtual void OpenChatDetails(string teamId, string chatId)
    {
        if (teamId == null) return;
        ExecuteTaskWithLoading(async () =>
        {
            var authUser = await authService.GetAuthenticatedUserAsync();
            if (authUser?.Uuid != null)
            {
                var channel = await chatService.GetChatChannelByUserAsync(authUser?.Uuid, teamId);
                // When no channel is returned, a UserFriendlyException with a user-facing title
                // and message is thrown instead of navigating.
                if (channel != null)
                {
                    // Participants are the channel users whose RosterPersonaIds map holds at least
                    // one true value; a user with a null value or a null map is dropped. If Users
                    // is null, the chain yields null, and the next line substitutes an empty list.
                    var pp = channel?.Users
                        ?.Where(user => user.Value?.RosterPersonaIds?.ContainsValue(true) ?? false)
                        .Select(user => new ChatParticipantViewItem()
                        {
                            Value = user.Value,
                            Id = user.Key
                        })
                        .ToList();
                    pp ??= [];
                    // The avatar copies the channel image and sport, and uses light gray when the
                    // channel has no color.
                    var channelVo = new ChannelViewItem()
                    {
                        Value = channel,
                        Participants = pp,
                        Avatar = new Avatar()
                        {
                            ImageUrl = channel?.ImageUrl,
                            AvatarColor = channel?.Color ?? Colors.LightGray,
                            Sport = channel?.Sport
                        }
                    };
                    Navigation.NavigateTo(Routes.Instance.ChatRoute, ChatQueryProperty.Create(channelVo));
                }
                else
                    throw new UserFriendlyException("Unable to Open Chat", "Sorry, this team does not have a chat channel available yet.");
            }
        });
    }
    #endregion // Navigation

    #region Push Messages

    /// <summary>
    /// Exchanges the activation token for a response. When that response holds an authentication
    /// token, the user is signed in with it as a device token and sent to the team list. A null
    /// token skips everything, and a response without a token ends the task with no navigation.
    /// </summary>
    protected virtual void CompleteAccountActivation(string activationToken)
    {
        if (activationToken == null) 
            return;

        ExecuteTaskWithLoading(async () => 
        {
            var response = await authService.ActivateAccountAsync(activationToken);
            if (response?.AuthenticationToken != null)
            {
                await authService.AuthenticateUserAsync(new DeviceTokenRequest {DeviceAuthToken = response.AuthenticationToken});
                Navigation.NavigateTo(Routes.Instance.TeamListRoute, TeamListQueryProperty.Create(true));
            }
        });
    }
    

    /// <summary>
    /// Signs the user in with the magic link token; no navigation follows, so the current page
    /// stays.
    /// </summary>
    protected virtual void CompleteMagicLinkSignIn(string magicLinkToken)
    {
        if (magicLinkToken == null)
            return;

        ExecuteTaskWithLoading(async () =>
        {
            await authService.AuthenticateUserAsync(new MagicLinkTokenRequest
            {
                MagicLinkToken = magicLinkToken
            });
        });
    }

    /// <summary>
    /// Passes the message unchanged to the service; being virtual, an override can intercept it
    /// first.
    /// </summary>
    protected virtual void HandleQuanenoMessage(QUANENOPushNotificationMessage quanenoMessage)
    {
        quanenoService.HandlePushNotification(quanenoMessage);
    }

    /// <summary>
    /// Works like OnAppLinkOpened: the message is queued until the app is Ready. Because
    /// PushMessageExtensions.NeedsAuthentication returns true for every message, it also waits
    /// until the user is authenticated.
    /// </summary>
    private void OnPushMessageReceived(object sender, PushNotificationMessage message)
    {
        // Add .RunOnce() so we don't process it multiple times
        stateCoordinator.RunOnceWhen(
            action: () => HandlePushMessage(message),
            configure: builder => 
            {
                builder.WithAppState(AppState.Ready);
                if (message.NeedsAuthentication())
                    builder.WithUserState(UserState.Authenticated);
            },
            taskName: "Handle Push Message"
        );
    }
    private void HandlePushMessage(PushNotificationMessage message)
    {
        // The badge is refreshed for every message, before and regardless of which case below
        // handles it.
        UpdateNotificationCount();

        // Cases are tested top to bottom, so a message that matches several types is handled by
        // the first matching case. A type with no case gets only the badge update.
        switch (message)
        {
            case ChannelAddedPushNotificationMessage channelAddMessage:
                // just goto chats tab until our PushMessage response hack is fixed
                Navigation.NavigateTo("//" + Routes.Instance.ChatsRoute);
                return;
            case MessageCreatedPushNotificationMessage createdMessage:
                OpenChatDetails(createdMessage.TeamId, createdMessage.ChannelId);
                break;
            case PhotoPushNotificationMessage photoMessage:
                OpenTeamDetails(photoMessage.TeamId);
                break;
            case VideoPushNotificationMessage videoMessage:
                OpenTeamDetails(videoMessage.TeamId);
                break;
            case NewsPushNotificationMessage newsMessage:
                OpenTeamDetails(newsMessage.TeamId);
                break;
            case EventRelatedPushNotificationMessage eventMessage:
                OpenEventDetails(eventMessage.TeamId, eventMessage.EventId);
                break;
            case FavoritesPushNotificationMessage favoritesMessage:
                OpenTeamDetails(favoritesMessage.TeamId);
                break;
            case QUANENOPushNotificationMessage quanenoMessage:
                HandleQuanenoMessage(quanenoMessage);
                break;
            case UserPushNotificationMessage userMessage:
                // no handling yet
                break;
        }
    }

    /// <summary>
    /// Push service errors take the same HandleError path as link errors.
    /// </summary>
    private void OnPushMessageError(object sender, Exception ex)
    {
        HandleError(ex);
    }
    #endregion // Push Messages
}
