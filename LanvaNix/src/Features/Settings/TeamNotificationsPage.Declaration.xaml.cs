using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Features.Settings.Notifications;

namespace LanvaNix.Features.Settings;

public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
}
