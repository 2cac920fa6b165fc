/*
 * Reports a team result list's item count to the base search service, counting null as zero.
 */
using LanvaNix.Services;
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

public class TeamSearchService : BasicSearchService<List<TSTeam>>
{
	protected override int GetItemCount(List<TSTeam> result)
	{
		return result?.Count ?? 0;
	}
}
