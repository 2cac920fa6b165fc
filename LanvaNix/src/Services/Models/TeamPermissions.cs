/*
 * Models a staffer's team permissions and converts them to and from the API's permission strings.
 * Each flag keeps a stored value, but its getter ORs in the flags that imply it: full access
 * implies every other flag, game admin implies scoring and venue admin, and event admin implies
 * venue admin. Setters raise PropertyChanged for the changed flag and for dependents whose getters
 * read it, so bound views refresh. SetTeamPermissions reads strings in, PermissionType collapses
 * the flags into a preset, and ToList writes strings back out based on that preset. The remaining
 * classes are request and response bodies with fixed JSON names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using LanvaNix.Services.Models;

namespace LanvaNix.Services.Models
{
    public class TeamPermissions : INotifyPropertyChanged
    {
        /// <summary>
        /// Plain auto-properties: setting these raises no PropertyChanged, and none of them feeds
        /// PermissionType or ToList.
        /// </summary>
        public bool IsGranularPermissionsEnabled { get; set; }
        public bool IsStaffMember { get; set; }
        public bool IsPlayer { get; set; }

        /// <summary>
        /// Kept apart from HasFullAccess: full access does not imply it, and ToList emits it on its
        /// own ahead of the preset-based strings.
        /// </summary>
        public bool CanGrantTeamAdminPermissions { get; set; }

        private bool hasFullAccess;
        /// <summary>
        /// Master flag: every effective getter below ORs it in, so changing it raises
        /// PropertyChanged for itself and for each flag whose reported value may flip.
        /// </summary>
        public bool HasFullAccess
        {
            get => hasFullAccess;
            set
            {
                if (hasFullAccess != value)
                {
                    hasFullAccess = value;
                    OnPropertyChanged(nameof(HasFullAccess));
                    OnPropertyChanged(nameof(CanGrantPermissions));
                    OnPropertyChanged(nameof(CanEditTeam));
                    OnPropertyChanged(nameof(CanRoster));
                    OnPropertyChanged(nameof(IsGameAdmin));
                    OnPropertyChanged(nameof(IsEventAdmin));
                    OnPropertyChanged(nameof(IsVenueAdmin));
                    OnPropertyChanged(nameof(CanScoreGames));
                }
            }
        }

        private bool canGrantPermissions;
        public bool CanGrantPermissions
        {
            // Returns the effective value; the setter compares only the stored field, so setting
            // true while HasFullAccess is already true still raises a change even though the
            // reported value stays true.
            get => HasFullAccess || canGrantPermissions;
            set
            {
                if (canGrantPermissions != value)
                {
                    canGrantPermissions = value;
                    OnPropertyChanged(nameof(CanGrantPermissions));
                }
            }
        }

        private bool canEditTeam;
        public bool CanEditTeam
        {
            get => HasFullAccess || canEditTeam;
            set
            {
                if (canEditTeam != value)
                {
                    canEditTeam = value;
                    OnPropertyChanged(nameof(CanEditTeam));
                }
            }
        }

        private bool canRoster;
        public bool CanRoster
        {
            get => HasFullAccess || canRoster;
            set
            {
                if (canRoster != value)
                {
                    canRoster = value;
                    OnPropertyChanged(nameof(CanRoster));
                }
            }
        }

        private bool isGameAdmin;
        public bool IsGameAdmin
        {
            get => HasFullAccess || isGameAdmin;
            set
            {
                // Also raises CanScoreGames, since that getter reads IsGameAdmin and may flip with
                // it.
                if (isGameAdmin != value)
                {
                    isGameAdmin = value;
                    OnPropertyChanged(nameof(IsGameAdmin));
                    OnPropertyChanged(nameof(CanScoreGames));
                }
            }
        }

        private bool isEventAdmin;
        public bool IsEventAdmin
        {
            get => HasFullAccess || isEventAdmin;
            set
            {
                if (isEventAdmin != value)
                {
                    isEventAdmin = value;
                    OnPropertyChanged(nameof(IsEventAdmin));
                }
            }
        }

        private bool isVenueAdmin;
        public bool IsVenueAdmin
        {
            // Venue admin is implied by game or event admin; for example, a stored false with
            // IsEventAdmin true reports true.
            get => HasFullAccess || IsGameAdmin || IsEventAdmin || isVenueAdmin;
            set
            {
                if (isVenueAdmin != value)
                {
                    isVenueAdmin = value;
                    OnPropertyChanged(nameof(IsVenueAdmin));
                }
            }
        }

        private bool canScoreGames;
        public bool CanScoreGames
        {
            get => HasFullAccess || IsGameAdmin || canScoreGames;
            set
            {
                if (canScoreGames != value)
                {
                    canScoreGames = value;
                    OnPropertyChanged(nameof(CanScoreGames));
                }
            }
        }

        /// <summary>
        /// CanGrantPermissions and IsVenueAdmin are left out, so a staffer whose only permission is
        /// grant_permissions or venue_admin resolves to ViewOnly rather than LimitedAccess.
        /// </summary>
        private bool HasLimitedAccess =>
            !HasFullAccess && (CanEditTeam || CanRoster || IsEventAdmin || CanScoreGames || IsGameAdmin);

        /// <summary>
        /// The preset permission edit mode this object currently represents based on the values of its individual permission flags.
        /// Only full-access and view-only team staffers will return a <see cref="PermissionType"/> value,
        /// anything in between will return <see cref="PermissionType.LimitedAccess"/>.
        /// </summary>
        public PermissionType PermissionType =>
            HasFullAccess ? PermissionType.FullAccess :
            HasLimitedAccess ? PermissionType.LimitedAccess :
            PermissionType.ViewOnly;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All callers here pass the name explicitly; CallerMemberName only fills it in when a
        /// setter calls without an argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only turns flags on and never clears any, so calling it on an object that already holds
        /// flags merges rather than replaces. Null or empty input changes nothing, unknown strings
        /// fall through the switch, and repeats are harmless because each setter ignores an
        /// unchanged value.
        /// </summary>
        public void SetTeamPermissions(IList<string> permissions)
        {
            if (permissions == null || permissions.Count == 0)
                return;

            foreach (var permission in permissions)
            {
                switch (permission)
                {
                    case "grant_team_admin":
                        CanGrantTeamAdminPermissions = true;
                        break;
                    case "admin":
                        HasFullAccess = true;
                        break;
                    case "grant_permissions":
                        CanGrantPermissions = true;
                        break;
                    case "team_settings_admin":
                        CanEditTeam = true;
                        break;
                    case "roster_admin":
                        CanRoster = true;
                        break;
                    case "venue_admin":
                        IsVenueAdmin = true;
                        break;
                    case "event_admin":
                        IsEventAdmin = true;
                        break;
                    case "game_admin":
                        IsGameAdmin = true;
                        break;
                    case "game_scorer":
                        CanScoreGames = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the strings from the effective getters, with grant_team_admin first. Example:
        /// with only CanRoster and IsGameAdmin stored, PermissionType is LimitedAccess and the
        /// result is roster_admin, game_admin, game_scorer, because CanScoreGames reports true
        /// through IsGameAdmin.
        /// </summary>
        public IList<string> ToList()
        {
            var permissions = new List<string>();

            if (CanGrantTeamAdminPermissions)
                permissions.Add("grant_team_admin");

            switch (PermissionType)
            {
                case PermissionType.FullAccess:
                    permissions.Add("admin");
                    break; // never include limited access permissions in addition to full access

                // This emits nothing even when CanGrantPermissions or IsVenueAdmin is true, since
                // neither makes PermissionType LimitedAccess.
                case PermissionType.ViewOnly:
                    break; // no permissions

                case PermissionType.LimitedAccess:
                    // Each flag maps to its string or null, and the Where drops the nulls while
                    // keeping this fixed order.
                    var limitedAccessPermissions = new List<string>
                    {
                        CanGrantPermissions ? "grant_permissions" : null,
                        CanEditTeam ? "team_settings_admin" : null,
                        CanRoster ? "roster_admin" : null,
                        IsEventAdmin ? "event_admin" : null,
                        IsGameAdmin ? "game_admin" : null,
                        CanScoreGames ? "game_scorer" : null
                    }.Where(permission => permission != null).ToList();

                    permissions.AddRange(limitedAccessPermissions);
                    break;
            }

            return permissions;
        }

        /// <summary>
        /// Returns true of any of the permissions have a true value
        /// </summary>
        public bool HasAnyPermissions => HasFullAccess ||
                                         CanGrantPermissions ||
                                         CanEditTeam ||
                                         CanRoster ||
                                         IsGameAdmin ||
                                         IsEventAdmin ||
                                         IsVenueAdmin ||
                                         CanScoreGames;

        /// <summary>
        /// Applies a preset to the stored flags. LimitedAccess and ViewOnly clear the same flags
        /// and leave the stored CanGrantPermissions and IsVenueAdmin untouched, so right after
        /// choosing LimitedAccess, PermissionType reports ViewOnly until individual flags are set.
        /// A value matching neither case changes nothing.
        /// </summary>
        public void SetPermissionsByType(PermissionType permissionType)
        {
            switch (permissionType)
            {
                case PermissionType.FullAccess:
                    HasFullAccess = true;
                    CanEditTeam = true;
                    CanRoster = true;
                    IsGameAdmin = true;
                    IsEventAdmin = true;
                    CanScoreGames = true;
                    break;
                case PermissionType.LimitedAccess:
                case PermissionType.ViewOnly:
                    HasFullAccess = false;
                    CanEditTeam = false;
                    CanRoster = false;
                    IsGameAdmin = false;
                    IsEventAdmin = false;
                    CanScoreGames = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Request body for changing a team's logo, serialized under the fixed snake_case names.
    /// </summary>
    public class UpdateTeamAvatarImageRequest
    {
        [System.Text.Json.Serialization.JsonPropertyName("remote_logo_url")]
        public string RemoteLogoUrl { get; set; }           // URL to an external image that the API will copy locally

        [System.Text.Json.Serialization.JsonPropertyName("logo_image_key")]
        public string LogoImageKey { get; set; }            // This is the response from copying an image with the ImageService
    }

    /// <summary>
    /// Roster headshot counterpart of the team request above; it extends RosteringPersonaRequest,
    /// so its inherited public properties are serialized alongside these two.
    /// </summary>
    public class UpdateRosterAvatarImageRequest : RosteringPersonaRequest
    {
        [System.Text.Json.Serialization.JsonPropertyName("remote_headshot_url")]
        public string RemoteHeadshotUrl { get; set; }           // URL to an external image that the API will copy locally

        [System.Text.Json.Serialization.JsonPropertyName("headshot_image_key")]
        public string HeadshotImageKey { get; set; }            // This is the response from copying an image with the ImageService
    }
}

namespace LanvaNix.Services.Models
{
    /// <summary>
    /// Availability slot of a venue. Its fields are non-nullable, so a missing key deserializes to
    /// 0 or false, and StartTime and EndTime stay raw strings that are not parsed here.
    /// </summary>
    public class VenueAvailableTime : BaseApiContract
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("venue_id")]
        public int VenueId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("wday")]
        public int Wday { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("start_time")]
        public string StartTime { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("end_time")]
        public string EndTime { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("all_day")]
        public bool AllDay { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("closed")]
        public bool Closed { get; set; }
    }
}
