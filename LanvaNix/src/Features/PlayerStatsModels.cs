/*
 * Both player cell models derive from PlayerStatsHeaderModel, so name and stat cells can share one
 * collection and be told apart by runtime type.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class PlayerNameModel : PlayerStatsHeaderModel
{
	public string PlayersFirstName { get; set; }
	public string PlayersLastName { get; set; }
	public string PlayersJerseyNumber { get; set; }

}

public class PlayerStatModel : PlayerStatsHeaderModel
{
    public string PlayerStat { get; set; }
}

public class PlayerStatsHeaderModel : ViewItem
{
    public string HeaderTitle { get; set; }
}
