using LanvaNix.Features.Shared.Roster.Enums;
using LanvaNix.Features.Shared.Roster.Models;
using LanvaNix._Common;

namespace LanvaNix.Features.Shared.Roster.Pages
{
    public partial class PlayerPage : MauiContentPage<ViewModels.PlayerViewModel>
    {
    }
}
