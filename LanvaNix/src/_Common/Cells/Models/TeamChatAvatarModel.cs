/*
 * Cell model holding a team, its roster and initials text for a team avatar.
 */
using LanvaNix.Services.Model;

namespace LanvaNix._Common.Cells.Models;

public class TeamChatAvatarModel : BaseCellModel 
{
	public TSTeam Team { get; set; }

	public string Initials { get; set; }

	public Roster Roster { get; set; }
}
