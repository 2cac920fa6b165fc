/*
 * Packs the optional persona, the optional selected permissions and the admin-grant flag into a
 * navigation parameter dictionary whose keys are type names.
 */
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Roster;

public static class RosterPermissionCreateQueryProperty
{
    public static Dictionary<string, object> Create(RosterPersona? rosterPersona = null,
        bool canGrantTeamAdmin = false,
        TeamPermissions? selectedPermissions = null)
    {
        var parameters = new Dictionary<string, object>();
        if (rosterPersona != null)
            parameters.Add(nameof(RosterPersona), rosterPersona);

        if (selectedPermissions != null)
            parameters.Add(nameof(TeamPermissions), selectedPermissions);

        // This is added even when false, under the key "Boolean", which the selection view model
        // maps to CanGrantTeamAdmin.
        parameters.Add(nameof(Boolean), canGrantTeamAdmin);

        return parameters.Count > 0 ? parameters : null;
    }
}
