/*
 * Builds the permission row shown on a roster profile and the text that explains each permission
 * level. The row shows the current level and shows its edit icon only when the profile is not the
 * user's own and CanGrantTeamAdminPermissions is false. The tap command repeats those same two
 * checks, showing a toast for each blocked case. Only when both checks pass does it navigate to
 * the permission selection page with the persona, the granting flag and the current permissions.
 */
using LanvaNix.Features.Roster;
using LanvaNix.Services.Models;
using LanvaNix._Common.Utils;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using LanvaNix.Common;

namespace LanvaNix.Extensions;

public static class PermissionsExtensions
{
	public static TeamStaffPermissionViewItem GetPermissionsViewItem(this RosterPersona rosterPersona, bool canLoggedInUserGrantTeamAdmin, TeamPermissions teamPermissions, bool isSelfProfile = false)
	{
		var canEditPermissions = CanOthersAssignPermissions(isSelfProfile, teamPermissions.CanGrantTeamAdminPermissions);

		return new TeamStaffPermissionViewItem
		{
			PrimaryText = Resources.Strings.AppRes.Permission,
			SecondaryText = GetPermissionText(teamPermissions.PermissionType),
			IsActionIconVisible = canEditPermissions,
			OnCellClickCommand = NavigateToPermissionSelection(rosterPersona, isSelfProfile, canLoggedInUserGrantTeamAdmin, teamPermissions)
		};
	}

	/// <summary>
	/// The command checks the same two conditions as CanOthersAssignPermissions. So tapping a row
	/// without the edit icon shows a toast explaining why, instead of navigating.
	/// </summary>
	private static AsyncLockedCommand NavigateToPermissionSelection(RosterPersona rosterPersona, bool isSelfProfile, bool canLoggedInUserGrantTeamAdmin, TeamPermissions teamPermissions)
	{
		return new AsyncLockedCommand(async () =>
		{
			if (isSelfProfile)
			{
				_ = Toast.Make(Resources.Strings.AppRes.CannotEditOwnPermissions, ToastDuration.Long).Show();
				return;
			}

			if (teamPermissions.CanGrantTeamAdminPermissions)
			{
				_ = Toast.Make(Resources.Strings.AppRes.CannotEditPermissions, ToastDuration.Long).Show();
				return;
			}

			await Navigation.NavigateToAsync(Routes.Instance.RosterPermissionsRoute, RosterPermissionCreateQueryProperty.Create(rosterPersona, canLoggedInUserGrantTeamAdmin, teamPermissions), true);
		});
	}

	private static bool CanOthersAssignPermissions(bool isSelfProfile, bool canGrantTeamAdminPermissions)
	{
		return isSelfProfile == false && canGrantTeamAdminPermissions == false;
	}

	/// <summary>
	/// FullAccess and LimitedAccess have their own text, and any other value, including undefined
	/// ones, reads as view-only. GetPermissionExplanation follows the same mapping.
	/// </summary>
	private static string GetPermissionText(PermissionType permissionType)
	{
		return permissionType switch
		{
			PermissionType.FullAccess => Resources.Strings.AppRes.FullAccess,
			PermissionType.LimitedAccess => Resources.Strings.AppRes.LimitedAccess,
			_ => Resources.Strings.AppRes.ViewOnly
		};
	}

	public static string GetPermissionExplanation(this PermissionType permissionType)
	{
		return permissionType switch
		{
			PermissionType.FullAccess => Resources.Strings.AppRes.FullAccessExplanation,
			PermissionType.LimitedAccess => Resources.Strings.AppRes.LimitedAccessExplanation,
			_ => Resources.Strings.AppRes.ViewOnlyExplanation
		};
	}
}
