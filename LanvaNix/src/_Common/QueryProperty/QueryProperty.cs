/*
 * Builds the parameter dictionaries that are passed along with navigation, keying each value by
 * its type's name so `NavigationUtil.TryToGetParameter<T>` can read it back. The location and
 * team-details builders always start from `BaseQueryProperty`, which carries the "IsUpdated" flag.
 * The event builder starts empty.
 */
using System;
using System.Collections.Generic;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix._Common.QueryProperty;

public class BaseQueryProperty : Dictionary<string, object>
{
	public const string IsUpdatedKey = "IsUpdated";

	/// <summary>
	/// Every instance starts with the "IsUpdated" entry. Because `Add` is used, adding that key
	/// again would throw rather than overwrite.
	/// </summary>
	public BaseQueryProperty(bool isUpdating = true)
	{
		Add(IsUpdatedKey, isUpdating);
	}
}

public static class LocationQueryProperty
{
	public static Dictionary<string, object> Create(Venue venue = null, SubVenue subVenue = null)
	{
		var parameters = new BaseQueryProperty(isUpdating: true);
		if (venue != null)
		{
			parameters.Add(nameof(Venue), venue);
		}

		if (subVenue != null)
		{
			parameters.Add(nameof(SubVenue), subVenue);
		}

		return parameters;
	}
}

public static class ManageEventQueryProperty
{
	public static Dictionary<string, object> Create(Event @event = null, TSTeam team = null, DateTime? SelectedDate = null)
	{
		var parameters = new Dictionary<string, object>();
		if (@event != null)
		{
			parameters.Add(nameof(Event), @event);
		}

		if (team != null)
		{
			parameters.Add(nameof(TSTeam), team);
		}

		if (SelectedDate != null)
		{
			parameters.Add(nameof(SelectedDate), SelectedDate);
		}

		// With no arguments this returns null rather than an empty dictionary. The other two
		// builders always return at least the "IsUpdated" entry.
		return parameters.Count > 0 ? parameters : null;
	}
}

public class TeamDetailsUpdatedQueryProperty
{
	public static Dictionary<string, object> Create(TeamDetailsDataOptions? teamDetailsDataOptions = null)
	{
		var parameters = new BaseQueryProperty(isUpdating: true);
		if (teamDetailsDataOptions.HasValue)
		{
			// The nullable is stored boxed as its underlying value, so a lookup by
			// `typeof(TeamDetailsDataOptions).Name` finds it under this key.
			parameters.Add(nameof(TeamDetailsDataOptions), teamDetailsDataOptions);
		}

		return parameters;
	}
}
