/*
 * Wraps a team for display in search results, giving its name, a combined subtitle, an avatar and
 * a command that opens its details. The empty base class lets the result list also hold plain
 * entries that carry no team.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix.Services;
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

public class BaseTeamSearchItem
{
}

public class TeamSearchItem : BaseTeamSearchItem
{
	public TSTeam Team { get; set; }

	public string Name
	{
		get => Team?.Name;
	}
	
	public string Subtitle
	{
		get
		{
			// Org name, primary text and secondary text are joined, and any missing part is
			// skipped. For example, "Club", "U12" and "Boys" give "Club\nU12 - Boys", and with no
			// org they give "U12 - Boys".
			var secondaryText = Team?.ProgramSecondaryText ?? string.Empty;
			var primaryText = Team?.ProgramPrimaryText ?? string.Empty;
			var name = Team?.OrgDetails?.Name ?? string.Empty;
			if (!string.IsNullOrEmpty(primaryText))
			{
				name = string.IsNullOrEmpty(name) ? primaryText : $"{name}\n{primaryText}";
			}
			if (!string.IsNullOrEmpty(secondaryText))
			{
				name = string.IsNullOrEmpty(name) ? secondaryText : $"{name} - {secondaryText}";
			}
			return name;
		}
	}

	public Avatar Avatar { get; set; }
	
	public Command ShowTeamDetailCommand { get; set; }
}
