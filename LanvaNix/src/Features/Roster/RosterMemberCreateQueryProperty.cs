/*
 * Builds a string-keyed parameter map from optional roster inputs, adding one entry per non-null
 * argument under a fixed key.
 */
using LanvaNix._Common.Components;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Roster;

public static class RosterMemberCreateQueryProperty
{
    public static Dictionary<string, object> Create(TSTeam team = null,
        Avatar editProfileAvatar = null,
        RosterPersona editingPersona = null,
        bool? IsStaff = null,
        bool? IsUserOrgAdmin = null,
        bool? IsEditProfile = null,
        bool? IsSelfProfile = null,
        string RosterId = null)
    {
        var dict = new Dictionary<string, object>();

        if (team != null)
            dict.Add("TSTeam", team);

        if (editProfileAvatar is not null)
            dict.Add("Avatar", editProfileAvatar);

        if (editingPersona != null)
            dict.Add("RosterPersona", editingPersona);

        // A false flag is still added, since only null is skipped, so the key's presence tells an
        // explicit value apart from an omitted one.
        if (IsStaff != null)
            dict.Add("IsStaff", IsStaff);

        if (IsUserOrgAdmin != null)
            dict.Add("IsUserOrgAdmin", IsUserOrgAdmin);

        if (IsEditProfile != null)
            dict.Add("IsEditProfile", IsEditProfile);

        if (IsSelfProfile != null)
            dict.Add("IsSelfProfile", IsSelfProfile);

        if (RosterId != null)
            dict.Add("RosterId", RosterId);

        // When no argument is given, callers get null rather than an empty dictionary and must
        // check for it.
        return dict.Count > 0 ? dict : null!;
    }
}
