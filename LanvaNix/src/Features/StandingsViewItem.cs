/*
 * Holds one team's name and its standings values, keyed by column name.
 */
using System.Collections.Generic;

namespace LanvaNix.Features
{
    public class StandingsViewItem
    {
        public string TeamName { get; set; }
        public Dictionary<string, object> StandingsData { get; set; }
    }
}
