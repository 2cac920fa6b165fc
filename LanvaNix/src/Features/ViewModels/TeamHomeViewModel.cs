/*
 * Defines the items a team home list binds to: a header item with a title and an add-team command,
 * and one item per team that wraps a TSTeam. Display values and role flags on the team item are
 * computed from the wrapped team each time they are read, so nothing goes stale if the team
 * changes. Whoever builds the items decides which buttons exist by assigning commands or leaving
 * them null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.ExtensionMethods;
using LanvaNix.ExtensionMethods.Touchpoints;
using LanvaNix.Features.Feeds.Navigation;
using LanvaNix.Features.OrganizationDetails.Navigation;
using LanvaNix.Features.Stats.Navigation;
using LanvaNix.Features.TeamHome.Navigation;
using LanvaNix.Features.Teams.Navigation;
using LanvaNix.Features.Tournaments;
using LanvaNix.Features.Tournaments.Navigation;
using LanvaNix.Services;
using LanvaNix.Services.Api.TouchpointsAPI;
using LanvaNix.Services.Metrics;
using LanvaNix.Services.Model;

namespace LanvaNix.Features.ViewModels
{
    public class TeamHomeHeaderItem : ViewItem
    {
        public string Title { get; set; }

        public string AddTeamText { get; set; }
        public ICommand AddTeamCommand { get; set; }
    }

    public class TeamHomeItem : ViewItem
    {
        public TSTeam Team { get; set; }

        /// <summary>
        /// Reads Team on every access, so Team must be set before any binding reads it, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public string TeamName => Team.Name;
        public string ImageUrl => Team.GetTeamImage();
        public string Initials => Team.Name.GetInitials();
        public Color AvatarColor => Team.GetAvatarColor();
        public Avatar Avatar { get; set; }
        /// <summary>
        /// Calls BuildTagsForTeam again on each read; the result is not cached.
        /// </summary>
        public IList<TagsTeamHomeItem> Tags => Team.BuildTagsForTeam();
        public ICommand ShowMoreOptionCommand { get; set; }
        public ICommand ShowTeamDetailsCommand { get; set; }
        public ICommand AddEventCommand { get; set; }
        public ICommand ShowChatCommand { get; set; }

        /// <summary>
        /// A null TeamPermissions gives false instead of throwing, and the !IsOrgAdmin check means
        /// IsAdmin and IsOrgAdmin are never both true.
        /// </summary>
        public bool IsAdmin => Team.TeamPermissions != null && Team.TeamPermissions.HasFullAccess && !IsOrgAdmin;
        public bool IsOrgAdmin => Team.IsOrgAdmin && !Team.IsIndependentTeam();
        public bool IsMyTeam => Team.IsMyTeam();
        public bool IsFan => Team.IsFan();
        public bool IsLimitedAccessStaff => Team.IsLimitedAccessStaff();
        public bool IsNoAccessStaff => Team.IsNoAccessStaff();
        public bool IsPlayer => Team.IsPlayer();

        /// <summary>
        /// These flags depend only on whether a command is assigned, so leaving ShowChatCommand or
        /// AddEventCommand null makes them false.
        /// </summary>
        public bool IsChatBtnVisible => ShowChatCommand != null;
        public bool IsAddEventBtnVisible => AddEventCommand != null;

        public class TagsTeamHomeItem
        {
            public string Title { get; set; }
            public Color Color { get; set; }
        }
    }

    /// <summary>
    /// Adds no members and differs from TeamHomeItem only in its runtime type.
    /// </summary>
    public class TeamHomeOnlyFanItem : TeamHomeItem
    {
    }
}
