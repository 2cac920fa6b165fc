using CommunityToolkit.Mvvm.Messaging;
using LanvaNix.Features.Alert;
using LanvaNix._Common;
using LanvaNix.Features.Team;

namespace LanvaNix.Features {
	// (XamlFilePath: the XAML generator gives it)
    public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel> {
#if false // repeat of the constructor in TeamDetailsPage.xaml.cs (which also sets the view manager)
		/// <summary>
		/// Creates a new instance of the <see cref="TeamDetailsPage"/> class.
		/// </summary>
		public TeamDetailsPage(TeamDetailsViewModel viewModel)
			: base(viewModel)
		{
			// Builds the controls declared in TeamDetailsPage.xaml; any element named in that
			// markup stays null until this call has run.
			this.InitializeComponent();
		}
#endif

		/// <summary>
		/// Template used for a section that has no items to show.
		/// </summary>
		internal DataTemplate EmptySectionTemplate { get; } = new DataTemplate(() => new TeamDetailsEmptySectionCell());
    }
}
