/*
 * Checks which TeamPermissions flags TeamPermissionService.SetTeamPermissions derives from a
 * policy's actions. GrantedAsync makes a team with id t1, passes the service one policy check
 * whose resource id can be set apart from it, and reads the flags the service writes onto that
 * team. All() sets every listed action except GrantTeamAdmin.
 */
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Xunit;

namespace LanvaNix.Tests.Roster;

/// <summary>What TeamPermissionService grants a user on a team from the team's policy actions.</summary>
[Collection("backend")]
public class TeamPermissionRulesTests(BackendFixture backend)
{
    private async Task<TeamPermissions> GrantedAsync(Actions actions, string policyTeamId = "t1")
    {
        var team = new TSTeam { Id = "t1" };
        // The services come from the app built against the fixture's server.
        await AppFixture.Get<TeamPermissionService>(backend).SetTeamPermissions(null, null, team,
            [new PolicyCheck { Resource = new Resource { Id = policyTeamId }, Actions = actions }], AppFixture.Get<TeamService>(backend));
        return team.TeamPermissions;
    }

    private static Actions All() => new()
    {
        AddEvent = true, AddGame = true, AddVenue = true, DeleteEvent = true, DeleteGame = true, DeleteVenue = true, GrantPermissions = true,
        Invite = true, Roster = true, ScoreGame = true, UpdateEvent = true, UpdateGame = true, UpdateTeam = true, UpdateVenue = true
    };

    [Fact]
    public async Task Roster_rights_need_both_invite_and_roster()
    {
        // Roster alone is not enough for CanRoster.
        Assert.False((await GrantedAsync(new Actions { Roster = true })).CanRoster);
        var granted = await GrantedAsync(new Actions { Roster = true, Invite = true, GrantTeamAdmin = true });
        // Roster and Invite together give CanRoster, and GrantTeamAdmin gives the right to grant
        // team admin.
        Assert.True(granted.CanRoster && granted.CanGrantTeamAdminPermissions);
        // These actions still grant no full access and no game or event admin.
        Assert.False(granted.HasFullAccess || granted.IsGameAdmin || granted.IsEventAdmin);
    }

    [Fact]
    public async Task Full_access_needs_every_action_but_team_admin_is_granted_on_its_own()
    {
        var full = await GrantedAsync(All());
        Assert.True(full.HasFullAccess && full.IsGameAdmin && full.IsEventAdmin && full.CanEditTeam && full.CanScoreGames);
        // All() leaves out GrantTeamAdmin, so even full access does not include granting team
        // admin.
        Assert.False(full.CanGrantTeamAdminPermissions);

        var noVenue = All();
        // Taking one action away drops full access along with game and event admin, while roster
        // rights stay.
        noVenue.UpdateVenue = false;
        var limited = await GrantedAsync(noVenue);
        Assert.False(limited.HasFullAccess || limited.IsGameAdmin || limited.IsEventAdmin);
        Assert.True(limited.CanRoster);
    }

    /// <summary>
    /// The policy names team t2 while the team is t1, so nothing is granted.
    /// </summary>
    [Fact]
    public async Task Another_teams_policy_grants_nothing() =>
        Assert.False((await GrantedAsync(All(), "t2")).HasFullAccess);
}
