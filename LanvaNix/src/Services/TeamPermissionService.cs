/*
 * Works out a team's permission flags from the user's organization permissions, a list of
 * per-resource policy checks, and an organization feature toggle. SetTeamPermissions first sets
 * IsOrgAdmin through HasOrgAdminPermission and then replaces TeamPermissions with a new object. It
 * fills that object from three sources: the policy actions that match the team id, the team's
 * roster personas, and the "mobile_granular_permissions" feature fetched through the supplied
 * TeamService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Services
{
    public class TeamPermissionService
    {
        private readonly AuthenticationService AuthenticationService;

        public TeamPermissionService(AuthenticationService AuthenticationService) {
            this.AuthenticationService = AuthenticationService ?? throw new ArgumentNullException(nameof(AuthenticationService));
        }

        public async Task SetTeamPermissions(UserPermission userPermission, OAuthUser profile, TSTeam team, List<PolicyCheck> teamsPolicyList, TeamService teamService) {
            team.IsOrgAdmin = HasOrgAdminPermission(team, userPermission);

            // The first policy whose resource id equals the team id, ignoring case, supplies the
            // actions. If the list is null or nothing matches, the actions stay null and every
            // action-based flag below ends up false.
            var teamPolicyActions = teamsPolicyList?.FirstOrDefault(p => (p?.Resource?.Id)
                .EqualsIgnoreCase(team?.Id))
                ?.Actions;

            // Replacing the object rather than updating it means each call recomputes all flags
            // from scratch, so no value set by an earlier call survives.
            team.TeamPermissions = new TeamPermissions();

            // A null feature list or a missing key falls back to a default OrgFeature, whose
            // Enabled value then decides IsGranularPermissionsEnabled.
            var feature = (await teamService.GetOrgFeaturesAsync(team, false))?.FirstOrDefault(f => f.Key.EqualsIgnoreCase("mobile_granular_permissions"))
                ?? new OrgFeature();

            team.TeamPermissions.IsGranularPermissionsEnabled = feature.Enabled;

            // A persona matching neither role name sets nothing. Flags only move to true, so a
            // team with both a staff and a player persona gets both flags.
            team.TriggerRosterPersonas?.ForEach(p => {
                if (p.RosterRole.EqualsIgnoreCase(AppRes.Staff)) {
                    team.TeamPermissions.IsStaffMember = true;
                } else if (p.RosterRole.EqualsIgnoreCase(AppRes.Player)) {
                    team.TeamPermissions.IsPlayer = true;
                }
            });

            // Each role flag needs all of its listed actions. For example, a policy that allows
            // everything for games and venues except ScoreGame still leaves IsGameAdmin false.
            team.TeamPermissions.IsGameAdmin = teamPolicyActions != null
                && teamPolicyActions.AddGame
                && teamPolicyActions.AddVenue
                && teamPolicyActions.DeleteGame
                && teamPolicyActions.DeleteVenue
                && teamPolicyActions.ScoreGame
                && teamPolicyActions.UpdateGame
                && teamPolicyActions.UpdateVenue;

            team.TeamPermissions.IsEventAdmin = teamPolicyActions != null
                && teamPolicyActions.AddEvent
                && teamPolicyActions.AddVenue
                && teamPolicyActions.DeleteEvent
                && teamPolicyActions.DeleteVenue
                && teamPolicyActions.UpdateEvent
                && teamPolicyActions.UpdateVenue;

            team.TeamPermissions.CanRoster = teamPolicyActions != null
                && teamPolicyActions.Invite
                && teamPolicyActions.Roster;

            team.TeamPermissions.CanScoreGames = teamPolicyActions != null
                && teamPolicyActions.ScoreGame;

            team.TeamPermissions.CanEditTeam = teamPolicyActions != null
                && teamPolicyActions.UpdateTeam;

            // Full access requires every action checked in this method except GrantTeamAdmin.
            team.TeamPermissions.HasFullAccess = teamPolicyActions != null
                && teamPolicyActions.AddEvent
                && teamPolicyActions.AddGame
                && teamPolicyActions.AddVenue
                && teamPolicyActions.DeleteEvent
                && teamPolicyActions.DeleteGame
                && teamPolicyActions.DeleteVenue
                && teamPolicyActions.GrantPermissions
                && teamPolicyActions.Invite
                && teamPolicyActions.Roster
                && teamPolicyActions.ScoreGame
                && teamPolicyActions.UpdateEvent
                && teamPolicyActions.UpdateGame
                && teamPolicyActions.UpdateTeam
                && teamPolicyActions.UpdateVenue;

            team.TeamPermissions.CanGrantPermissions = teamPolicyActions != null
                && teamPolicyActions.GrantPermissions;

            team.TeamPermissions.CanGrantTeamAdminPermissions = teamPolicyActions != null
                && teamPolicyActions.GrantTeamAdmin;
        }

        /// <summary>
        /// Returns true when any organization permission's OrgId matches the team's organization id
        /// as a string, ignoring case. A null team, null permissions, a null list or a null entry
        /// count as no match.
        /// </summary>
        private static bool HasOrgAdminPermission(TSTeam team, UserPermission userPermission) {
            if (team == null || userPermission == null) {
                return false;
            }

            return userPermission.OrganizationPermissions?.Any(x => x?.OrgId.EqualsIgnoreCase(team.OrgDetails?.Id.ToString() ?? string.Empty) ?? false) ?? false;
        }
    }
}
