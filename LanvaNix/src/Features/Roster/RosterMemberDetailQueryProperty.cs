/*
 * Builds a string-keyed dictionary holding only the arguments that were passed non-null, each
 * under its own fixed key.
 */
using System.Collections.Generic;

using LanvaNix.Services.Model;

namespace LanvaNix.Features.Roster;

public static class RosterMemberDetailQueryProperty
{
	public static Dictionary<string, object>? Create(TSTeam? team = null, RosterPersona? rosterPersona = null, string? RosterId = null)
	{
		var dic = new Dictionary<string, object>();

		if(team is not null)
		{
			dic.Add("TSTeam", team);
		}
		if(rosterPersona is not null)
		{
			dic.Add("RosterPersona", rosterPersona);
		}

		if(RosterId is not null)
		{
			dic.Add("RosterId", RosterId);
		}

		// An empty dictionary becomes null, so calling Create() with no arguments returns null,
		// not {}.
		return dic.Count <= 0
			? null
			: dic;
	}
}
