using static LanvaNix.Features.ViewModels.TeamHomeItem;
using Microsoft.Maui.Graphics;
using LanvaNix.Services.Model;
using System.Globalization;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using LanvaNix.Services;
using LanvaNix.Services.Extensions;
using LanvaNix.Services.Authentication;
using LanvaNix.Resources.Strings;

namespace LanvaNix.ExtensionMethods;

/// <summary>
/// Helpers that derive a team's picture, colour, the user's role and edit rights from the team data
/// and the signed-in user's permissions.
/// </summary>
public static class TSTeamExtensions
{

	/// <summary>
	/// A team with no large square logo falls back to the sport picture, so this always returns
	/// some image name unless the team has no sport.
	/// </summary>
	public static string GetTeamImage(this TSTeam team)
	{
		if (team.Logo?.ImageUrls?.LargeSquare is null)
		{
			return team.TeamSportImage();
		}
		return team.Logo.ImageUrls.LargeSquare;
	}

    public static string TeamSportImage(this TSTeam team)
    {
		// Returns null when the team or its sport is null, not the default picture.
		return team?.Sport?.TeamSportImage(); 
    }

    public static string TeamSportImage(this string sport)
    {
        // Keys match case-insensitively, so "Soccer" and "SOCCER" both map to soccer.png; any
        // unknown or blank sport gives default_sport.png.
        Dictionary<string, string> sportImages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "baseball", "baseball.png" },
            { "basketball", "basketball.png" },
            { "american_football", "football.png" },
            { "ice_hockey", "ice_hockey.png" },
            { "lacrosse", "lacrosse.png" },
            { "rugby", "rugby.png" },
            { "soccer", "soccer.png" },
            { "tennis", "tennis.png" },
            { "volleyball", "volleyball.png" }
        };

        return !string.IsNullOrWhiteSpace(sport) && sportImages.TryGetValue(sport, out string image) ? image : "default_sport.png";
    }


    public static Color GetAvatarColor(this TSTeam team)
    {
        return (team?.PrimaryColor).GetTeamAvatarColor();
    }

    /// <summary>
    /// Accepts hex with or without '#', rgb(r, g, b) and rgba(r, g, b, a); anything else, including
    /// null, yields black.
    /// </summary>
    public static Color GetTeamAvatarColor(this string color)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(color))
            {
                // Hex colors (#RRGGBB or #AARRGGBB)
                if (Regex.IsMatch(color, @"^#?([a-fA-F0-9]{6}|[a-fA-F0-9]{8})$"))
                {
                    // The '#' is trimmed before parsing, so "00A846" and "#00A846" give the same
                    // colour.
                    return Color.FromArgb(color.TrimStart('#'));
                }

                // RGB(255, 0, 0)
                var rgbMatch = Regex.Match(color, @"rgb\((\d{1,3}),\s*(\d{1,3}),\s*(\d{1,3})\)");
                // The pattern has no anchors, so text around an rgb(...) still matches; each part
                // may be up to 999.
                if (rgbMatch.Success)
                {
                    return Color.FromRgb(
                        int.Parse(rgbMatch.Groups[1].Value),
                        int.Parse(rgbMatch.Groups[2].Value),
                        int.Parse(rgbMatch.Groups[3].Value)
                    );
                }

                // RGBA(255, 0, 0, 0.5)
                var rgbaMatch = Regex.Match(color, @"rgba\((\d{1,3}),\s*(\d{1,3}),\s*(\d{1,3}),\s*(\d*\.?\d+)\)");
                if (rgbaMatch.Success)
                {
                    // Channels are scaled to 0..1, e.g. 255 becomes 1.0 and 128 about 0.502; alpha
                    // is read with the invariant culture so "0.5" parses the same under every
                    // locale.
                    return Color.FromRgba(
                        int.Parse(rgbaMatch.Groups[1].Value) / 255f,
                        int.Parse(rgbaMatch.Groups[2].Value) / 255f,
                        int.Parse(rgbaMatch.Groups[3].Value) / 255f,
                        float.Parse(rgbaMatch.Groups[4].Value, CultureInfo.InvariantCulture)
                    );
                }
            }
        }
        catch
        {
        }

        // Default to black on failure
        return Colors.Black;
    }

    /// <summary>
    /// Any trigger roster persona counts as my team before the roster role is checked; team must
    /// not be null here, as the first access is unguarded.
    /// </summary>
    public static bool IsMyTeam(this TSTeam team)
    {
        if (team.TriggerRosterPersonas?.Count > 0) 
			return true;
		var isRostered = team?.IsRostered();
		return isRostered ?? false;
    }

    /// <summary>
    /// As a user there is an any access role
    /// </summary>
    /// <param name="team"></param>
    /// <returns></returns>
    public static bool IsFavorite(this TSTeam team)
    {
        if (team == null) return false;

        // Any single access route makes the team a favourite: org admin, fan, rostered, or full
        // team access.
        if (team.IsOrgAdmin || team.IsFan() || team.IsMyTeam() || team.IsRostered() || (team.TeamPermissions?.HasFullAccess ?? false)) return true;

        return false;

    }
    public static bool IsFan(this TSTeam team)
    {
        if (team == null) return false;
        // Org admins count as having permissions, so they are never reported as fans.
        var anyPermission = (team.TeamPermissions?.HasAnyPermissions ?? false) || team.IsOrgAdmin;
        // An empty role list has no Fan role, so it is never a fan; a null list skips this and
        // falls through to false.
        if (team?.UserTeamRoles?.Count == 0 ) return false; //No Roles
                                                                    //A Fan is NOT rostered, but has NO ANY Permissions and has a Fan Role
        return ((team?.UserTeamRoles?.Any(IsRosteredSelector) ?? false) == false) && (team?.UserTeamRoles?.Any(IsFanSelector) ?? false) && !anyPermission;
    }

    /// <summary>
    /// Rostered but no full access
    /// AND
    /// Has any limiter permissions except roster player
    /// </summary>
    /// <param name="team"></param>
    /// <returns></returns>
    public static bool IsLimitedAccessStaff(this TSTeam team)
    {
        // TeamPermissions must not be null here, or this throws for a rostered user.
        return team.IsRostered() &&
               team.TeamPermissions.HasFullAccess == false &&
               (team.TeamPermissions.CanRoster ||
                team.TeamPermissions.CanEditTeam ||
                team.TeamPermissions.CanScoreGames ||
					   team.TeamPermissions.IsEventAdmin ||
					   team.TeamPermissions.IsGameAdmin ||
					   team.TeamPermissions.IsVenueAdmin);
    }

    /// <summary>
    /// Rostered Staff
    /// With not full access
    /// With no limited access permissions except roster player
    /// </summary>
    /// <param name="team"></param>
    /// <returns></returns>
    public static bool IsNoAccessStaff(this TSTeam team)
    {
        // Differs from limited-access staff by also requiring the staff flag and none of the
        // limited permissions.
        return team.IsRostered() &&
               team.TeamPermissions.IsStaffMember &&
               team.TeamPermissions.HasFullAccess == false &&
               team.TeamPermissions.CanRoster == false &&
               team.TeamPermissions.CanEditTeam == false &&
               team.TeamPermissions.CanScoreGames == false &&
					   team.TeamPermissions.IsEventAdmin == false &&
					   team.TeamPermissions.IsGameAdmin == false &&
					   team.TeamPermissions.IsVenueAdmin == false;
    }


    /// <summary>
    /// Player only has roster player permission
    /// </summary>
    /// <param name="team"></param>
    /// <returns></returns>
    public static bool IsPlayer(this TSTeam team)
    {
        return team.IsRostered() && team.TeamPermissions.IsPlayer;
    }
    private static bool IsFanSelector(string teamRole) => Strings.EqualsIgnoreCase(teamRole, "fan");

    public static bool IsRostered(this TSTeam team)
    {
        return team?.UserTeamRoles?.Any(IsRosteredSelector) ?? false;
    }
    private static bool IsRosteredSelector(string teamRole) => Strings.EqualsIgnoreCase(teamRole, "roster member");

    /// <summary>
    /// Builds tags for the team, including "My Team" and "Fan" tags based on the team's state.
    /// </summary>
    /// <param name="team"></param>
    /// <returns></returns>
    public static IList<TagsTeamHomeItem> BuildTagsForTeam(this TSTeam team)
    {
        var badges = new List<TagsTeamHomeItem>();

        // Badges appear in a fixed order: My Team, Fan, Admin; a team can carry several.
        if (team.IsMyTeam())
        {
            badges.Add(new TagsTeamHomeItem
            {
                Title = AppRes.MyTeam,
                Color = Color.FromRgb(0, 168, 70) 
            });
        }
        if (team.IsFan())
        {
            badges.Add(new TagsTeamHomeItem
            {
                Title = AppRes.Fan,
                Color = Color.FromRgb(240, 180, 40) 
				});
			}
        if (team.TeamPermissions?.HasFullAccess ?? false)
        {
            badges.Add(new TagsTeamHomeItem
            {
                Title = AppRes.Admin,
                Color = Color.FromRgb(180, 40, 70) 
				});
		}

        return badges;
    }


    public enum TeamType
    {
        RalradexTeam,
        SeasonTeam,
        IndependentTeam,
        Undefined
    }


    public static TeamType TeamOriginatorType(this TSTeam team)
    {

        // Both the system and the type must match; a known system with another type is Undefined.
        if ("Ralradex".Equals(team?.OriginatorSystem, StringComparison.InvariantCultureIgnoreCase) &&
            "team_instance".Equals(team.OriginatorType, StringComparison.InvariantCultureIgnoreCase))
        {
            return TeamType.RalradexTeam;
        }

        if ("StatRalradex".Equals(team?.OriginatorSystem, StringComparison.InvariantCultureIgnoreCase) &&
            "season_team".Equals(team.OriginatorType, StringComparison.InvariantCultureIgnoreCase))
        {
            return TeamType.SeasonTeam;
        }

        if ("TeamService".Equals(team?.OriginatorSystem, StringComparison.InvariantCultureIgnoreCase) &&
            "independent_team".Equals(team.OriginatorType, StringComparison.InvariantCultureIgnoreCase))
        {
            return TeamType.IndependentTeam;
        }

        return TeamType.Undefined;
    }

    public static bool IsRalradexTeam(this TSTeam team)
    {
        return team.TeamOriginatorType() == TeamType.RalradexTeam;
    }

	 //The "TeamId" is the RalradexTeamId if it is indeed an Ralradex Team
	 public static string TeamId(this TSTeam team)
    {
        // Falls back to an empty string for a null team, and for an Ralradex team without an
        // ralradex_team_id attribute.
        string teamId = team?.Id ?? string.Empty;
        if (team != null && team.IsRalradexTeam())
        {
            // If the team is an Ralradex team, the TeamId is the RalradexTeamId
            teamId = team?.ExtendedAttributes?.FirstOrDefault(x => Strings.EqualsIgnoreCase(x.Key, "ralradex_team_id"))?.Value ?? string.Empty;
        }
        return teamId;
    }

    public static bool IsSeasonTeam(this TSTeam team)
    {
        return team.TeamOriginatorType() == TeamType.SeasonTeam;
    }

    public static bool IsIndependentTeam(this TSTeam team)
    {
        return team.TeamOriginatorType() == TeamType.IndependentTeam;
    }

    public static async Task<bool> CanCreateAndEditEventOrGameAsync(this TSTeam team)
    {
        var permissionToCheck = await Locator.Current.GetService<AuthenticationService>().GetUserPermissionAsync(false);
        return team.CanCreateAndEditEventOrGame(permissionToCheck); 
    }

    public static bool CanCreateAndEditEventOrGame(this TSTeam team, UserPermission permission)
    {
        if (team == null) return false;

        if (team.OriginatorPermissions is not null)
        {
            // Originator admin grants access before any team-type check, so it applies even to
            // Undefined teams.
            if (team.OriginatorPermissions?.Admin ?? false) { return true; } //FULL
        }

        //Ralradex teams can   have org level permissions to create events and games
        //Independent Teams can have org level permissions to create events and games
        if ((team.IsRalradexTeam() || team.IsIndependentTeam()) )
        {
            if (permission == null) return false;
            if (team.TeamPermissions?.HasFullAccess ?? false) { return true; } //FULL    
            // The user's org permission is matched by the team's org id as text; no match or no
            // org gives false.
            return permission?.OrganizationPermissions?.FirstOrDefault(x => Strings.EqualsIgnoreCase(x.OrgId, team.OrgDetails?.Id.ToString()))?.IsOrgAdmin ?? false;
        }

        if (team.IsSeasonTeam())
        {
            if (permission == null) return false;
            // For season teams the game admin flag grants access instead of full access.
            if (team.TeamPermissions?.IsGameAdmin ?? false) { return true; }
            return permission?.OrganizationPermissions?.FirstOrDefault(x => Strings.EqualsIgnoreCase(x.OrgId, team.OrgDetails?.Id.ToString()))?.IsOrgAdmin ?? false;
        }

        return false;
    }

    public static async Task<bool> CanAddGameScoreAsync(this TSTeam team)
    {
        if (team is null) return false;

        //Full Access Always Access
        if (team.OriginatorPermissions is not null)
        {
            // Marks full access on the team permissions, when present, while the originator admin flag is set.
            if (team.OriginatorPermissions?.Admin ?? false) { if (team.TeamPermissions is not null) team.TeamPermissions.HasFullAccess = true; return true; } //FULL
        }
        // Combines the stored full-access flag with the originator admin value, so an earlier true
        // from another source is kept for the checks below.
        if (team.TeamPermissions is not null)
        { team.TeamPermissions.HasFullAccess = team.TeamPermissions.HasFullAccess || (team.OriginatorPermissions?.Admin ?? false); }

        var authenticationService = Locator.Current.GetService<AuthenticationService>();
        if (authenticationService is null)
            return false;
        var permission = await authenticationService.GetUserPermissionAsync(false);
        if (permission is null) 
            return false;

        //Ralradex works in an independent org level
        if (team.IsRalradexTeam() || team.IsIndependentTeam())
        {
            if (team.TeamPermissions?.HasFullAccess ?? false) 
                return true; //FULL Team Level OVERRIDES Org LEVEL
            return permission?.OrganizationPermissions?.FirstOrDefault(x => Strings.EqualsIgnoreCase(x.OrgId, team.OrgDetails?.Id.ToString()))?.IsOrgAdmin ?? false;
        }

        //Season Team works at an org level
        if (team.IsSeasonTeam())
        {
            // Season teams allow scoring by the score permission rather than full access.
            if (team.TeamPermissions?.CanScoreGames ?? false) 
                return true; //GAME OVERRIDES Org LEVEL
            return permission?.OrganizationPermissions?.FirstOrDefault(x => Strings.EqualsIgnoreCase(x.OrgId, team.OrgDetails?.Id.ToString()))?.IsOrgAdmin ?? false;
        }

        return false;
    }

    public static async Task<bool> CanCreateAndEditVenueAsync(this TSTeam team)
    {
        if (team is null) return false;

        if (!team.IsSeasonTeam())
        {
            return false;
        }
        else
        {
            // The fetched permission is not used; the result depends only on the team's own flags.
            await Locator.Current.GetService<AuthenticationService>().GetUserPermissionAsync(false);
            return ((team.TeamPermissions?.IsVenueAdmin ?? false) || team.IsOrgAdmin);
        }
    }

    public static async Task<bool> CanDeleteVenueAsync(this TSTeam team)
    {
        if (team is null) return false;

        if (!team.IsSeasonTeam())
        {
            return false;
        }
        else
        {
            await Locator.Current.GetService<AuthenticationService>().GetUserPermissionAsync(false);
            // Unlike create and edit, org admins cannot delete venues; only venue admins can.
            return (team.TeamPermissions?.IsVenueAdmin ?? false);
        }
    }
}
