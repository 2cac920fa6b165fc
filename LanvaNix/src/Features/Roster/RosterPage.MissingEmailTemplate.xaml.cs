/*
 * Part of the roster page class; it adds a single read-only data template that builds
 * MemberMissingEmailCell views on demand.
 */
using LanvaNix._Common.EventDispatcher;
using LanvaNix._Common.Interfaces.Video;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using LanvaNix._Common;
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
using LanvaNix.Services;
using LanvaNix.Services.TeamChatAttachments;
using LanvaNix.Utilities;
namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
{
    /// <summary>
    /// The initializer runs once per page instance, so the template object is created with the page
    /// and then reused. The lambda runs each time the template creates content, producing a fresh
    /// MemberMissingEmailCell, so no two created items share a cell.
    /// </summary>
    DataTemplate MemberMissingEmailTemplate { get; } = new DataTemplate(() => new MemberMissingEmailCell());
}
