using LanvaNix._Common;

namespace LanvaNix.Features
{
	public partial class TeamMessagesPage : MauiContentPage<TeamMessagesViewModel>
    {
    }
}
