using LanvaNix._Common;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
	public RosterMemberDetailsPage()
	{
		// Loads the XAML layout; named elements stay null until this runs.
		InitializeComponent();
	}
}
