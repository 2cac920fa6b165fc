/*
 * Maps a TSTeam model onto the TeamSummary record that the team cache stores, copying identity,
 * display and program fields. Some values come from helper extensions rather than direct
 * properties.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Model;

namespace LanvaNix.Services
{
    public static class TSTeamExtensions
    {
        public static TeamSummary AsTeamChannel(this TSTeam team)
        {
            // OrganizationName is null when OrgDetails is null, and IsRostered comes from IsMyTeam
            // rather than a stored flag.
            return new TeamSummary
            {
                Id = team.Id,
                Name = team.Name,
                OrganizationName = team.OrgDetails?.Name,
                ImageUrl = team.GetTeamImage(),
                Color = team.PrimaryColor,
                Sport = team.Sport,
                IsRostered = team.IsMyTeam(),
                OriginatorType = team.OriginatorType,
                ProgramPrimaryText = team.ProgramPrimaryText,
                ProgramSecondaryText = team.ProgramSecondaryText
            };
        }
    }
}
