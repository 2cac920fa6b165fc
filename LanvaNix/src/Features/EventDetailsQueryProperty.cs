using System.Collections.Generic;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features;

/// <summary>
/// Navigation parameters for the event details page; the keys match the QueryProperty names on
/// EventDetailsViewModel ("Event", "TSTeam", "IsFromSchedule").
/// </summary>
public static class EventDetailsQueryProperty
{
	public static Dictionary<string, object> Create(Event @event, TSTeam team = null, bool teamSchedule = false)
	{
		var parameters = new Dictionary<string, object>
		{
			{ nameof(Event), @event },
			{ "IsFromSchedule", teamSchedule }
		};

		if (team != null)
		{
			parameters.Add(nameof(TSTeam), team);
		}

		return parameters;
	}
}
