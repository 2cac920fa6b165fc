/*
 * Tells the shared search service how many Google place predictions a result holds, counting a
 * null list as zero.
 */
using System.Collections.Generic;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Schedules.ManageEvents
{
	public class LocationSearchService : BasicSearchService<List<GooglePlacePrediction>>
	{
		protected override int GetItemCount(List<GooglePlacePrediction> result)
		{
			return result?.Count ?? 0;
		}
	}
}
