/*
 * Shows team records in a data grid driven by a TeamListViewModel. The constructors chain so a
 * bare page builds its own service and view model. OnAppearing themes the status bar, then
 * subscribes to device-ID and version notifications.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using LanvaNix._Common;
using LanvaNix.Features.BugTracker;
using LanvaNix.Features.Team;
using LanvaNix.Services.PushNotifications;

namespace LanvaNix.Features;

public partial class TeamListPage : MauiContentPage<TeamListViewModel>
{
	public TeamListPage() : this(new TeamListService())
	{
	}

	public TeamListPage(TeamListService teamListService): this(new TeamListViewModel(teamListService))
	{
	}

	public TeamListPage(TeamListViewModel vm) : base(vm)
	{
		InitializeComponent();

		// The header gets its cell template for preloading and loading, then is bound to the
		// service's Customer.
		this.dg.CustomerDetails = new CustomerDetailsHeader();
		this.dg.CustomerDetails.PreloadTemplate(() => new HomeHeaderTeamCell());
		this.dg.CustomerDetails.LoadTemplate(() => new HomeHeaderTeamCell());
		this.dg.CustomerDetails.Bind(vm.TeamListService.Customer);

		// The description is picked once from IsFamilyMode, so later mode changes don't update it.
		this.dg.EmptyView = new EmptyView
		{
			ImageSource = ImageSource.FromFile(FastTabExtensions.GlobalStatics.NOTHING_IMAGE_NAME),
			TitleText = "No records for selection",
			DescriptionText = vm.TeamListService.IsFamilyMode ? "Please select a child" : "Please select a team"
		};

		dg.SortMode = DevExpress.Maui.DataGrid.DataGridSortMode.Multiple;
	}

	public TeamListService TeamListService => vm.TeamListService;

	protected override void OnAppearing()
	{
		base.OnAppearing();
		this.Behaviors.Add(new StatusBarBehavior
		{
			StatusBarColor = App.Current.RequestedTheme switch
			{
				AppTheme.Dark => Hexstring2Kolors.DarkColor.ToColorFromHex(),
				_ => Hexstring2Kolors.LightColor.ToColorFromHex()
			},
			StatusBarStyle = App.Current.RequestedTheme switch
			{
				AppTheme.Light => StatusBarStyle.LightContent,
				AppTheme.Dark => StatusBarStyle.DarkContent,
				_ => StatusBarStyle.Default
			}
		});


		RelayMessages();
	}

	void RelayMessages()
	{
		// Both handlers ignore the published value and just have the view model recheck its state.
		DeviceUUIDHandling.Instance.Subscribe(this, async (newValue) =>
		{
			await vm.EnableDisablePushNotifications();
		});
		VersionHandling.Instance.Subscribe(this, (newValue) =>
		{
			vm.CheckAppVersion();
		});
	}
}
