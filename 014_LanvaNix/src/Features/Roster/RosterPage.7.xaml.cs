using LanvaNix._Common.EventDispatcher;
using LanvaNix._Common.Interfaces.Video;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using LanvaNix._Common;
using LanvaNix._Common.Events;
using LanvaNix.Api;
using LanvaNix.Config;
using LanvaNix.Features.EventReport;
using LanvaNix.Features.Registration.Common;
using LanvaNix.Features.Registration.Files;
using LanvaNix.Features.Roster.bulkactions;
using LanvaNix.Features.Roster.cells;
using LanvaNix.Features.Roster.mmc;
using LanvaNix.Features.Roster.mvvm;
using LanvaNix.Features.TaskAssigner;
using LanvaNix.Features.TaskAssigner.Config;
using LanvaNix.Features.Team.Chat;
using LanvaNix.Features.Team.Chat.Details.mvvm;
using LanvaNix.Features.TeamDirectory;
using LanvaNix.Models.Dtos.AssociationDto;
using LanvaNix.Models.Dtos.AssociationSeasonDto;
using LanvaNix.Models.Dtos.BatchDto;
using LanvaNix.Models.Dtos.OrganizationMemberDto;
using LanvaNix.Models.Dtos.SeasonDto;
using LanvaNix.Models.Dtos.TaskAssigner;
using LanvaNix.Models.Dtos.TeamDirectorySettingsDto;
using LanvaNix.Models.Dtos.TemplateDto;
using LanvaNix.Models.Dtos.UserDto;
using LanvaNix.Models.Dtos.VtvNodeDto;
using LanvaNix.Models.Mappers;
using LanvaNix.Models.Tables.SetAssignmentAdjustmentsTable;
using LanvaNix.Models.Tables.TaskAssignerSectionStatusesTable;
using LanvaNix.Services;
using LanvaNix.Services.TeamChatAttachments;
using LanvaNix.Services.Video;
using LanvaNix.Utilities;
using VtvNodeAllType = LanvaNix.Models.Dtos.ReportDto.VtvNodeAllType;
namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
{
    /// <summary>
    /// The template is built once per page instance, and its factory runs each time the template's
    /// content is created, so every realized row gets its own MemberMissingEmailCell rather than
    /// sharing one view between members.
    /// </summary>
    DataTemplate MemberMissingEmailTemplate { get; } = new DataTemplate(() => new MemberMissingEmailCell());
}
