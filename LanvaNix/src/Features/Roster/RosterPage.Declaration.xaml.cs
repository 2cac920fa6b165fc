using LanvaNix._Common;

namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
{
}
