/*
 * Names a string-keyed dictionary of TeamSummary values and adds no members.
 */
using System.Collections.Generic;

namespace LanvaNix.Services
{
    public class TeamDataCache : Dictionary<string, TeamSummary>
    {
    }
}
