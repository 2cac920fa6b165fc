/*
 * Holds permission flags for one team, identified by TeamId, with separate switches for managing
 * games and venues and for scoring games.
 */
namespace LanvaNix.Services.Authentication
{
    public class TeamPermission
    {
        public string TeamId { get; set; }
        /// <summary>
        /// Set apart from the other flags; nothing here makes admin imply them.
        /// </summary>
        public bool IsAdmin { get; set; }
        public bool CreateAndEditGamesAllowed { get; set; }
        public bool DeleteGamesAllowed { get; set; }
        public bool ScoreGamesAllowed { get; set; }
        public bool CreateAndEditVenuesAllowed { get; set; }
        public bool DeleteVenuesAllowed { get; set; }     
    }
}
