/*
 * Gives the team details page a data template that builds a fresh event attendee cell per item.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix.Features.Schedules.Cells;

namespace LanvaNix.Features
{
	public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
	{
		private static DataTemplate CreateEventAttendeeTemplate()
		{
			// The factory runs each time the template creates content, so cells are never shared.
			return new DataTemplate(() => new EventAttendeeCell());
		}
	}
}
