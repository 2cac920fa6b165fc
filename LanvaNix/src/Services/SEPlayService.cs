using LanvaNix._Common;
using LanvaNix.Extensions;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Analytics;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Services.Platforms;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LanvaNix.Services;

/// <summary>
/// Wraps the SE Play Refit client so the token call goes through the shared HTTP result handling of
/// the base provider.
/// </summary>
public class SEPlayRefitProvider : BaseRefitProviderService
{
    protected ISEPlayRefitService api;

    public SEPlayRefitProvider(ISEPlayRefitService api)
    {
        this.api = api;
    }

    /// <summary>
    /// Virtual so the token fetch can be replaced without touching the service that caches its
    /// result.
    /// </summary>
    public virtual async Task<SEPlayToken> GetSEPlayAuthTokenAsync()
    {
        return await GetHttpRequestResultAsync<SEPlayToken>(async () =>

        {
            return await api.GetSEPlayAuthTokenAsync();
        });
    }
}

/// <summary>
/// Builds the video chip on game event cards and the link it opens. The auth token is cached on the
/// instance, but the lock guarding its refresh is static and shared by every instance.
/// </summary>
public class SEPlayService
{
    private static readonly SemaphoreSlim _tokenLock = new(1, 1);

    private readonly TeamService TeamService;
    private readonly IAnalytics _analytics;
    private readonly SEPlayRefitProvider SEPlayRefitProvider;

    private string SEPlayToken { get; set; }

    private DateTime TokenExpiration { get; set; }

    public SEPlayService(TeamService teamService, IAnalytics analytics, SEPlayRefitProvider sePlayRefitProvider)
    {
        TeamService = teamService;
        _analytics = analytics;
        SEPlayRefitProvider = sePlayRefitProvider;
    }

    /// <summary>
    /// Sets the event video status chip on the event card view item based on the event's video
    /// status and determines if streaming is possible.
    /// </summary>
    /// <param name="eventCardViewItem">The event card view item containing the event data.</param>
    /// <param name="calendarViewLocation">The calendar location context for navigation tracking.</param>
    public async Task SetEventVideoStatusChip(EventCardViewItem eventCardViewItem, CalendarViewLocation calendarViewLocation)
    {
        // Return early if SE Play is disabled or if the event card is not for a game or has no event data
        if (!RemoteConfig.Current.SEPVideoLinksEnabled || eventCardViewItem is null || !eventCardViewItem.IsGame || eventCardViewItem.Event is null)
            return;

        Event eventItem = eventCardViewItem.Event;
        // Only the first video of the event is looked at, here and when building the URL; any
        // later videos are ignored.
        VideoStatus? videoStatus = eventItem.Videos?.FirstOrDefault()?.VideoStatus;

        var videoStatusChipViewItem = new DxChipViewItem
        {
            ShowChip = true,
            EndIcon = calendarViewLocation == CalendarViewLocation.EventSummary ? string.Empty : ImageResourceManager.Instance.ChevronRight,
            FontAttributes = FontAttributes.Bold,
        };

        // A null or None status falls through to the stream check below, not to the default case.
        if (videoStatus is not null && videoStatus != VideoStatus.None)
        {
            switch (videoStatus)
            {
                case VideoStatus.LIVE:
                    ConfigureChipForLive(videoStatusChipViewItem);
                    break;

                case VideoStatus.Replay:
                    ConfigureChipForReplay(videoStatusChipViewItem);
                    break;

                case VideoStatus.Upcoming:
                    ConfigureChipForUpcoming(videoStatusChipViewItem);
                    break;

                default:
                    // Unknown statuses get no chip
                    return;
            }
        }
        else
        {
            // Otherwise we will throw up a potential stream chip
            var canStream = await CanStreamSEPlay(eventItem, eventCardViewItem.MyEventTeam);
            // The chip is still configured and given a tap command when streaming is not allowed;
            // it is only hidden.
            videoStatusChipViewItem.ShowChip = canStream;
            ConfigureChipForStream(videoStatusChipViewItem);
        }

        // The URL, token included, is built once when the chip is set up. A tap after the token
        // has expired still opens the old link.
        string sePlayUrl = await GetSEPVideoUrlAsync(eventItem, calendarViewLocation);

        // Set the tap command to open the SE Play URL
        videoStatusChipViewItem.TapCommand = new Command(() =>
        {
            TrackSePlayButtonClick(videoStatusChipViewItem, calendarViewLocation);
            CommonPlatformsUtil.TryOpenInPlatformWebview(LabelLinksUtil.EnsureUrlScheme(sePlayUrl));
        });

        eventCardViewItem.EventVideoStatusChipViewItem = videoStatusChipViewItem;
    }

    /// <summary>
    /// Tracks an analytics event for SE Play button clicks with the button type and location.
    /// </summary>
    /// <param name="videoStatusChipViewItem">The chip view item containing the button text/type.</param>
    /// <param name="calendarViewLocation">The calendar location where the button was clicked.</param>
    private void TrackSePlayButtonClick(DxChipViewItem videoStatusChipViewItem, CalendarViewLocation calendarViewLocation)
    {
        // The logged button type is the shown chip text, so it changes with the localized strings.
        var buttonType = videoStatusChipViewItem?.Text ?? "unknown";
        var buttonLocation = calendarViewLocation.ToString();

        _analytics.Log(new CustomEvent(
            eventName: "se_play_button_click",
            customParameters: new Dictionary<string, object>
            {
            { "button_type", buttonType },
            { "button_location", buttonLocation }
            })
        );
    }

    private static void ConfigureChipForLive(DxChipViewItem chip)
    {
        chip.Text = AppRes.WatchLive;
        chip.TextColor = Colors.White;
        chip.BackgroundColor = ColorUtil.GetColorFromResource("EventVideoStatusLive");
        chip.StartIcon = ImageResourceManager.Instance.EventStatusDot;
        chip.StartIconColor = Colors.White;
        chip.EndIconColor = Colors.White;
    }

    private static void ConfigureChipForReplay(DxChipViewItem chip)
    {
        chip.Text = AppRes.WatchReplay;
        chip.StartIcon = ImageResourceManager.Instance.Replay;
    }

    private static void ConfigureChipForUpcoming(DxChipViewItem chip)
    {
        // Uses the enum name rather than a localized resource, so this label is the same in every
        // language.
        chip.Text = VideoStatus.Upcoming.ToString();
        chip.StartIcon = ImageResourceManager.Instance.PlayCircle;
        chip.EndIcon = string.Empty;
    }

    private static void ConfigureChipForStream(DxChipViewItem chip)
    {
        chip.Text = AppRes.Stream;
        chip.TextColor = ColorUtil.GetColorFromResource("EventVideoStatusRecordingTextColor");
        chip.BackgroundColor = ColorUtil.GetColorFromResource("EventVideoStatusRecording");
        chip.StartIcon = ImageResourceManager.Instance.RecordCamera;
        chip.StartIconSize = new Size(17, 17);
        chip.StartIconColor = ColorUtil.GetColorFromResource("EventVideoStatusRecordingTextColor");
        chip.EndIconColor = ColorUtil.GetColorFromResource("EventVideoStatusRecordingTextColor");
    }

    /// <summary>
    /// Determines if the current team can stream SE Play by checking event dates, team season and roster status, and org features.
    /// </summary>
    /// <param name="eventItem">The event to check for streaming capability.</param>
    /// <param name="team">The team to check streaming eligibility for.</param>
    /// <returns>True if streaming is possible, otherwise false.</returns>
    private async Task<bool> CanStreamSEPlay(Event eventItem, TSTeam team)
    {
        // The end time is compared with the start of today. An event that ended earlier today
        // still counts as not passed. A null event or end time also counts as not passed, because
        // the lifted comparison gives false.
        var eventDateNotPassed = !(eventItem?.EndDateTime < DateTime.Now.Date);
        var isSeasonTeam = team?.IsSeasonTeam() == true;
        var isRostered = team?.IsRostered() == true;
        // A first video whose URL already contains "watch" means a viewing link exists, so no
        // stream chip is offered.
        var hasWatchInVideoUrl = eventItem?.Videos?.FirstOrDefault()?.Url?.Contains("watch") == true; 

        // The cheap local checks run first so the org features request is only made for eligible
        // teams.
        if (!eventDateNotPassed || !isSeasonTeam || !isRostered || hasWatchInVideoUrl)
        {
            return false;
        }

        try
        {
            var orgFeatures = await TeamService.GetOrgFeaturesAsync(team);
            // A missing "se_play_chips" feature falls back to a default OrgFeature, so its default
            // Enabled value decides the result.
            var sePlayFeature = orgFeatures?.FirstOrDefault(f => f.Key.EqualsIgnoreCase("se_play_chips")) ?? new OrgFeature();
            var canStream = sePlayFeature?.Enabled ?? false;
            return canStream;
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
            return false;
        }
    }

    /// <summary>
    /// Builds the SE Play video URL for an event, including the auth token if available.
    /// Uses the event's video URL if present, otherwise falls back to the default stream URL.
    /// </summary>
    /// <param name="eventItem">The event to generate the video URL for.</param>
    /// <param name="calendarViewLocation">The calendar location used for the route parameter.</param>
    /// <returns>The full SE Play video URL as a string.</returns>
    private async Task<string> GetSEPVideoUrlAsync(Event eventItem, CalendarViewLocation calendarViewLocation)
    {
        string eventVideoUrl = eventItem.Videos?.FirstOrDefault()?.Url ?? string.Empty;

        if (string.IsNullOrWhiteSpace(eventVideoUrl))
        {
            // With no video URL, this stream link keyed by the event id is used. The parameters
            // added below start with '&', which relies on this query already being present.
            eventVideoUrl = $"https://creator-links.example/stream?calendar_service_event_id={eventItem?.Id}";
        }

        string routeParameter = GetCalendarLocationRouteParameterString(calendarViewLocation);

        string token = await GetSEPlayTokenAsync();
        // The token is appended without URL encoding.
        string parameters = routeParameter + (!string.IsNullOrWhiteSpace(token) ? $"&token={token}" : string.Empty);
        // A stored video URL without a query string gets '?' in place of the first '&'.
        if (parameters.Length > 0 && !eventVideoUrl.Contains('?'))
            parameters = "?" + parameters.Substring(1);
        eventVideoUrl += parameters;

        return eventVideoUrl;
    }

    private static string GetCalendarLocationRouteParameterString(CalendarViewLocation calendarViewLocation)
    {
        // Locations not listed here add no route parameter at all.
        string routeParameter = calendarViewLocation switch
        {
            CalendarViewLocation.TeamDetailsPage => "se_mobile_team_page",
            CalendarViewLocation.SchedulePage => "se_mobile_schedule",
            CalendarViewLocation.EventDetailsPage => "se_mobile_game_detail",
            CalendarViewLocation.EventSummary => "se_mobile_game_summary"
            ,
            _ => string.Empty
        };

        if (string.IsNullOrWhiteSpace(routeParameter))
            return string.Empty;

        return $"&route={routeParameter}";
    }

    /// <summary>
    /// Gets the current SE Play auth token, refreshing it if it's missing or expired.
    /// Uses a lock to prevent concurrent token refreshes.
    /// </summary>
    /// <returns>The SE Play auth token, or the last cached value if retrieval fails.</returns>
    public async Task<string> GetSEPlayTokenAsync()
    {
        // This fast path skips the lock when a cached token is still valid.
        if (!string.IsNullOrWhiteSpace(SEPlayToken) && DateTime.UtcNow < TokenExpiration)
        {
            return SEPlayToken;
        }

        await _tokenLock.WaitAsync();
        try
        {
            // Checked again inside the lock, because another caller may have refreshed the token
            // while this one waited.
            if (!string.IsNullOrWhiteSpace(SEPlayToken) && DateTime.UtcNow < TokenExpiration)
            {
                return SEPlayToken;
            }

            var token = await SEPlayRefitProvider.GetSEPlayAuthTokenAsync();
            // A null response caches an empty token. The empty value still fails the check above,
            // so the next call fetches again.
            SEPlayToken = token?.Token ?? string.Empty;
            // The 15 minute lifetime is set here, not read from the token response.
            TokenExpiration = DateTime.UtcNow.AddMinutes(15);
        }
        catch (Exception ex)
        {
            // On failure the previous token is kept and returned, even if it has expired.
            // Returning it may give an empty string.
            ex.ReportNonFatalException();
        }
        finally
        {
            // Released in finally so a failed fetch does not block later refreshes.
            _tokenLock.Release();
        }

        return SEPlayToken;
    }
}
