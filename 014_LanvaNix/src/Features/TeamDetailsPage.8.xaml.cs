using CommunityToolkit.Mvvm.Messaging;
using LanvaNix.Features.Alert;
using LanvaNix._Common;
using LanvaNix.Features.Team;
using AlertViewModel = LanvaNix.Features.Alert.AlertViewModel;

namespace LanvaNix.Features {
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("Features/Team/TeamDetailsPage.xaml")]
    public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel> {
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

		/// <summary>
		/// Template used for a section that has no items to show.
		/// </summary>
		internal DataTemplate EmptySectionTemplate { get; } = new DataTemplate(() => new TeamDetailsEmptySectionCell());
    }
}
