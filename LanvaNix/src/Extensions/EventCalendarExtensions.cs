/*
 * Builds the view models that calendar cards and attendee lists bind to from an Event.
 * GetEventCardViewItem formats the date, time and location, picks the team (the argument, or else
 * the event's own team), and builds the type, status and RSVP chips. For games it then hands the
 * card to SetGameCalendarCardItems, which overwrites the team avatar and name with home-side
 * details and adds the opponent, the scores and the arrive-by text. Attendees wraps each attendee
 * of the event in an item that carries the caller's callbacks, and BuildAttendeeSection fills a
 * four-slot avatar strip.
 */
using Microsoft.Maui.Graphics;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Services.Net;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;

namespace LanvaNix.Extensions;

public static class EventCalendarExtensions
{
	/// <summary>
	/// Returns null for a null event. Every other path yields a card, using empty strings or
	/// default chips wherever a source value is missing.
	/// </summary>
	public static EventCardViewItem? GetEventCardViewItem(this Event eventItem, TSTeam? team = null)
	{
		if (eventItem == null)
		{
			return null;
		}

		// Compares the local start day, as ddMMyyyy, with today's to choose the localized "Today"
		// text. With no start time the day is empty and never matches, and the fallback is null,
		// so the combined text starts with " | ".
		var displayStartDay = eventItem.StartDateTime?.ConvertToLocalTime().ToString("ddMMyyyy") ?? "";
		var eventDateOrToday = displayStartDay == DateTime.Now.ToString("ddMMyyyy") ? Resources.Strings.AppRes.Today : eventItem.StartDateTime?.ConvertToLocalTime().ToString("ddd, MMM d");
		var eventDateAndTime = $"{eventDateOrToday} | {eventItem.EventTimeFormatted()}";
		var eventTime = eventItem.EventTimeFormatted() ?? string.Empty;
		var eventLocalTime = eventItem.EventTimeFormatted(true) ?? string.Empty;
		// The separate local time is shown only when EventTimeFormatted(true) differs from the
		// plain form, ignoring case. If both give "7:00 PM", EventLocalTime stays empty.
		var isShowLocalTime = !string.Equals(eventTime, eventLocalTime, StringComparison.OrdinalIgnoreCase);

		var isLocationName = !string.IsNullOrWhiteSpace(eventItem.LocationName);
		var isLocationDescription = !string.IsNullOrWhiteSpace(eventItem.LocationDescription);

		// Joins the name and description with " - " when both are non-blank, or else takes
		// whichever one is present. For example, "Field A" and "North" give "Field A - North", and
		// only "North" gives "North".
		var formattedLocation = isLocationName		? isLocationDescription
														? $"{eventItem.LocationName} - {eventItem.LocationDescription}"
														: eventItem.LocationName
										: isLocationDescription
															? eventItem.LocationDescription
															: string.Empty;

		// An explicit team wins over the event's own team. This team drives the avatar, the
		// home/away chip and the team passed to the details page.
		var eventTeam = team ?? eventItem.EventTeam();

		// The avatar image falls back from the team image to the sport image and then to empty, in
		// which case CreateAvatar shows initials. The video chip is always hidden, and the RSVP
		// chip is the same for every card.
		var eventViewItem = new EventCardViewItem
		{
			Event = eventItem,
			IsEvent = eventItem.GetEventType() == EventType.Event,
			IsGame = eventItem.GetEventType() == EventType.Game,
			MyEventTeam = eventTeam,
			EventTeamAvatar = CreateAvatar(eventTeam?.GetTeamImage() ?? eventTeam?.TeamSportImage() ?? string.Empty, eventTeam?.Name ?? string.Empty, eventTeam?.GetAvatarColor()),
			EventTeamName = eventTeam?.Name ?? string.Empty,
			EventTime = eventTime,
			EventLocalTime = isShowLocalTime ? eventLocalTime : string.Empty,
			EventDateAndTime = eventDateAndTime,
			EventDate = eventItem.StartDateTime?.ConvertToLocalTime().ToString("dddd, MMM d") ?? string.Empty,
			EventTitle = eventItem.Title ?? string.Empty,
			EventVenue = eventItem.LocationName ?? string.Empty,
			EventAddress = eventItem.LocationAddress ?? string.Empty,
			EventSubVenue = eventItem.LocationDescription ?? string.Empty,
			FormattedLocation = formattedLocation ?? string.Empty,
			EventTypeChipViewItem = eventItem.GetEventTypeChip(eventTeam) ?? new DxChipViewItem(),
			EventStatusChipViewItem = eventItem.GetEventStatusChip() ?? new DxChipViewItem(),
			EventAttendeeChipViewItem = GetEventAttendeeChip() ?? new DxChipViewItem(),
			EventVideoStatusChipViewItem = new DxChipViewItem { ShowChip = false },
			OpenEventDetailsAction = new Command(() => eventItem.OpenEventDetails(eventTeam))
		};

		// Runs after the initializer because it replaces the EventTeamAvatar and EventTeamName set
		// above.
		if (eventViewItem.IsGame)
		{
			eventItem.SetGameCalendarCardItems(eventViewItem);
		}

		return eventViewItem;
	}

	/// <summary>
	/// The chip starts hidden and is shown only for a status other than Unknown or Scheduled. Games
	/// read the status from GameDetails and other events from EventStatus, and a null status counts
	/// as Unknown.
	/// </summary>
	private static DxChipViewItem GetEventStatusChip(this Event eventItem)
	{
		var chipViewItem = new DxChipViewItem { ShowChip = false, FontSize = 11, StartIconSize = new Size(11) };

		if (eventItem == null)
		{
			return chipViewItem;
		}

		var eventStatus = eventItem.GetEventType() == EventType.Game
												? eventItem.GameDetails?.EventStatusGame
												: eventItem.EventStatus;

		if (eventStatus.GetValueOrDefault(EventStatus.Unknown) is not (EventStatus.Unknown or EventStatus.Scheduled))
		{
			// An affiliated event shows a lock and the "Affiliated" label in place of its real
			// status.
			if (eventItem.IsAffiliated)
			{
				chipViewItem.Text = Resources.Strings.AppRes.Affiliated.ToUpper();
				chipViewItem.StartIcon = ImageResourceManager.Instance.Lock;
			}
			else
			{
				chipViewItem.Text = eventStatus?.EventStatusToString()?.ToUpper() ?? string.Empty;
				chipViewItem.StartIcon = ImageResourceManager.Instance.EventStatusDot;
				chipViewItem.StartIconColor = eventStatus?.GetEventStatusColor() ?? Colors.Black;
			}

			chipViewItem.ShowChip = true;
		}

		return chipViewItem;
	}

	/// <summary>
	/// Completed and Final share the "Final" text. Any value not listed maps to an empty string.
	/// </summary>
	public static string EventStatusToString(this EventStatus status)
	{
		return status switch
		{
			EventStatus.Cancelled => Resources.Strings.AppRes.Cancelled,
			EventStatus.Completed => Resources.Strings.AppRes.Final,
			EventStatus.Final => Resources.Strings.AppRes.Final,
			EventStatus.Scheduled => Resources.Strings.AppRes.Scheduled,
			EventStatus.Postponed => Resources.Strings.AppRes.Postponed,
			EventStatus.InProgress => Resources.Strings.AppRes.InProgress,
			_ => string.Empty
		};
	}

	/// <summary>
	/// Returns null for Scheduled, Unknown and any unlisted status, and the status chip then falls
	/// back to black.
	/// </summary>
	public static Color? GetEventStatusColor(this EventStatus status)
	{
		return status switch
		{
			EventStatus.Cancelled => ColorUtil.GetColorFromResource("GameStatusCanceled"),
			EventStatus.Postponed => ColorUtil.GetColorFromResource("GameStatusPostponed"),
			EventStatus.Completed => ColorUtil.GetColorFromResource("GameStatusFinal"),
			EventStatus.Final => ColorUtil.GetColorFromResource("GameStatusFinal"),
			EventStatus.InProgress => ColorUtil.GetColorFromResource("GameStatusInProgress"),
			_ => null
		};
	}

	/// <summary>
	/// Returns null for Unknown or unlisted types, and the card then substitutes an empty
	/// DxChipViewItem.
	/// </summary>
	private static DxChipViewItem? GetEventTypeChip(this Event eventItem, TSTeam? eventTeam)
	{
		if (eventItem == null)
		{
			return null;
		}

		var chipViewItem = new DxChipViewItem
		{
			FontSize = 11,
			StartIconSize = new Size(14),
			ShowChip = true
		};

		switch (eventItem.GetEventType())
		{
			case EventType.Game:
				// The chip says home game, with a filled icon, when the home side's game-details
				// Id matches the team's Id under EqualsIgnoreCase. Otherwise it says away game,
				// with an outline icon.
				var isHome = (eventItem.GetHomeTeamGameDetails()?.Id).EqualsIgnoreCase(eventTeam?.Id);
				chipViewItem.Text = (isHome ? Resources.Strings.AppRes.HomeGame : Resources.Strings.AppRes.AwayGame)?.ToUpper() ?? string.Empty;
				chipViewItem.StartIcon = isHome ? ImageResourceManager.Instance.HomeFilled : ImageResourceManager.Instance.HomeOutline;
				break;
			case EventType.Event:
				chipViewItem.Text = Resources.Strings.AppRes.Event?.ToUpper() ?? string.Empty;
				chipViewItem.StartIcon = ImageResourceManager.Instance.Event;
				break;
			case EventType.Unknown:
			default:
				return null;
		}

		return chipViewItem;
	}

	private static DxChipViewItem GetEventAttendeeChip()
	{
		return new DxChipViewItem
		{
			Text = Resources.Strings.AppRes.Areyougoing,
			TextColor = ColorUtil.GetColorFromResource("PrimaryLight"),
			StartIcon = ImageResourceManager.Instance.RSVP,
			StartIconColor = ColorUtil.GetColorFromResource("PrimaryLight"),
			FontAttributes = FontAttributes.Bold,
			ShowChip = true,
			Padding = 0
		};
	}

	/// <summary>
	/// Sets the arrive-by text first, then treats the home side as the card's team and the away
	/// side as the opponent, whichever side the card's own team is on.
	/// </summary>
	private static void SetGameCalendarCardItems(this Event eventItem, EventCardViewItem eventViewItem)
	{
		if (eventItem == null)
		{
			return;
		}

		eventItem.SetEventArriveByTime(eventViewItem);

		#region EventTeamName and Avatar

		var homeTeamGameDetails = eventItem.GetHomeTeamGameDetails();
		var gameTeamDetailsTeam = eventItem.GetGameTeamDetailsPrincipal(homeTeamGameDetails)?.Team;
		// The name prefers the principal's Team, then the name in the game details, then empty.
		var teamName = gameTeamDetailsTeam?.Name ?? homeTeamGameDetails?.Name ?? string.Empty;
		// When neither team image is available, this falls back to the sport image of the card's
		// own team, so both avatars can show the same sport.
		var avatarImage = gameTeamDetailsTeam?.GetTeamImage() ?? gameTeamDetailsTeam?.TeamSportImage() ?? eventViewItem?.MyEventTeam?.TeamSportImage() ?? string.Empty;
		// The color comes from the principal team, then from the game details' PrimaryColor via
		// Color.FromArgb, then grey.
		var avatarColor = gameTeamDetailsTeam?.GetAvatarColor() ?? Color.FromArgb(homeTeamGameDetails?.PrimaryColor) ?? Colors.Grey;

		eventViewItem.EventTeamAvatar = CreateAvatar(avatarImage, teamName, avatarColor);

		#endregion

		#region OpponentTeam

		var awayTeamGameDetails = eventItem.GetAwayTeamGameDetails();
		var gameTeamDetailsOpponentTeam = eventItem.GetGameTeamDetailsPrincipal(awayTeamGameDetails)?.Team;
		var opponentName = gameTeamDetailsOpponentTeam?.Name ?? awayTeamGameDetails?.Name ?? string.Empty;
		var opponentImage = gameTeamDetailsOpponentTeam?.GetTeamImage() ?? gameTeamDetailsOpponentTeam?.TeamSportImage() ?? eventViewItem?.MyEventTeam?.TeamSportImage() ?? string.Empty;
		var opponentColor = gameTeamDetailsOpponentTeam?.GetAvatarColor() ?? Color.FromArgb(awayTeamGameDetails?.PrimaryColor) ?? Colors.Grey;

		eventViewItem.OpponentTeamAvatar = CreateAvatar(opponentImage, opponentName, opponentColor);

		#endregion

		#region Scores

		// This replaces the EventTeamName set in GetEventCardViewItem with the home-side name. A
		// null score becomes an empty string.
		eventViewItem.EventTeamName = teamName;
		eventViewItem.EventTeamScore = homeTeamGameDetails?.Score?.ToString() ?? string.Empty;
		eventViewItem.OpponentTeamName = opponentName;
		eventViewItem.OpponentTeamScore = awayTeamGameDetails?.Score?.ToString() ?? string.Empty;

		#endregion
	}

	/// <summary>
	/// Initials are computed only when there is no image string. The same image string is assigned
	/// to both ImageUrl and Sport, and a null color becomes grey.
	/// </summary>
	private static Avatar CreateAvatar(string avatarImage, string teamName, Color avatarColor)
	{
		var letters = string.IsNullOrWhiteSpace(avatarImage) ? teamName?.GetInitials() ?? string.Empty : string.Empty;

		return new Avatar
		{
			Size = 30,
			AvatarColor = avatarColor ?? Colors.Grey,
			ImageUrl = avatarImage ?? string.Empty,
			Sport = avatarImage ?? string.Empty,
			PlaceholderLetters = letters ?? string.Empty
		};
	}

	/// <summary>
	/// A missing event, a null value or a non-positive minute count leaves EventArriveBy unchanged.
	/// Otherwise the minutes are split into hours and minutes.
	/// </summary>
	private static void SetEventArriveByTime(this Event eventItem, EventCardViewItem eventViewItem)
	{
		var minutes = eventItem?.GameArrivalTime() ?? 0;
		if (minutes <= 0)
		{
			return;
		}

		var hour = minutes / 60;
		var minute = minutes % 60;

		// For example, 90 minutes is hour 1 and minute 30, giving Arriveby; 120 gives
		// Arrivebyshort with 2; and 45 gives Arrivebyshortmin with 45.
		eventViewItem.EventArriveBy = hour switch
		{
			> 0 when minute > 0 => string.Format(Resources.Strings.AppRes.Arriveby, hour, minute),
			> 0 => string.Format(Resources.Strings.AppRes.Arrivebyshort, hour),
			_ when minute > 0 => string.Format(Resources.Strings.AppRes.Arrivebyshortmin, minute),
			_ => string.Empty
		};
	}

	private static void OpenEventDetails(this Event eventItem, TSTeam eventTeam)
	{
		Navigation.NavigateTo(Common.Routes.Instance.EventDetailsRoute, EventDetailsQueryProperty.Create(eventItem, eventTeam, false), true);
	}

	/// <summary>
	/// A null result from GetMyEventAttendees gives an empty list. The full response options are
	/// shown only to attendees whose response is Unknown, and each item receives the caller's two
	/// callbacks unchanged.
	/// </summary>
	public static List<EventAttendeeItem> Attendees(this Event value, Action<EventAttendeeItem> showAttendeeMoreOptions, Action<EventAttendeeItem, EventAttendeeResponse> changeAttendeeResponse, int avatarSize = 72)
	{
		var attendeeItems = value
						.GetMyEventAttendees()
						?.Select(attendee => new EventAttendeeItem
						{
							Attendee = attendee,
							FullName = attendee.Name,
							Avatar = new Avatar
							{
								AvatarColor = ColorUtil.GetColorFromResource("PrimaryLight"),
								ImageUrl = attendee.Headshot?.ImageUrls?.Medium,
								Size = avatarSize,
								PlaceholderLetters = attendee.Name.GetInitials()
							},
							ShowSeparatorLine = true,
							ShowAllOptions = attendee.GetEventAttendeeResponse() == EventAttendeeResponse.Unknown,
							ShowAttendeeMoreOptions = showAttendeeMoreOptions,
							ChangeAttendeeResponse = changeAttendeeResponse
						})
						.ToList() ?? [];

		// InitializeResponseOption runs only after each item's properties, including the attendee
		// and ShowAllOptions, are set by the initializer.
		foreach (var eventAttendeeItem in attendeeItems)
		{
			eventAttendeeItem.InitializeResponseOption();
		}

		// Only the last row hides its separator line.
		if (attendeeItems.Count != 0)
		{
			attendeeItems.Last().ShowSeparatorLine = false;
		}

		return attendeeItems;
	}

	/// <summary>
	/// Writes exactly indices 0 to 3 of AttendeeList, so that list must already have at least four
	/// entries. Slots without an attendee get a zero-size avatar with no badge.
	/// </summary>
	public static EventAttendeeSection BuildAttendeeSection(this List<EventAttendee> attendees)
	{
		var attendeeSection = new EventAttendeeSection();

		for (var i = 0; i < 4; i++)
		{
			if (i < attendees.Count)
			{
				var newAttendee = attendees[i];

				var personAvatar = new Avatar
				{
					Size = 36,
					AvatarColor = ColorUtil.GetColorFromResource("PrimaryLight"),
					ImageUrl = newAttendee.Headshot?.ImageUrls?.Medium,
					PlaceholderLetters = newAttendee.Name.GetInitials(),
					ShowTopBadge = !(newAttendee.GetEventAttendeeResponse() == EventAttendeeResponse.Unknown),
					TopBadgeHeight = 14,
					TopBadgeColor = Colors.Transparent,
					TopBadgeImageSource = newAttendee.GetEventAttendeeResponse().GetEventAttendeeResponseImageSource()
				};
				attendeeSection.AttendeeList[i] = personAvatar;
			}
			else
			{
				var newAttendee = new Avatar
				{
					Size = 0,
					ShowTopBadge = false,
					TopBadgeHeight = 0
				};
				attendeeSection.AttendeeList[i] = newAttendee;
			}
		}

		// With more than four attendees, the fourth slot is replaced by a "+N" bubble. For
		// example, 7 attendees show three faces and "+4", because the count minus three includes
		// the replaced fourth person.
		if (attendees.Count > 4)
		{
			attendeeSection.Plus = $"+{attendees.Count - 3}";

			var extraAttendeesAvatar = new Avatar
			{
				Size = 24,
				AvatarColor = ColorUtil.GetColorFromResource("PrimaryLight"),
				PlaceholderLetters = attendeeSection.Plus,
				ShowTopBadge = false,
				TopBadgeHeight = 0
			};

			// The smaller "+N" avatar overwrites the fourth face set in the loop.
			attendeeSection.AttendeeList[3] = extraAttendeesAvatar;
		}

		return attendeeSection;
	}
}
