/*
 * Code-behind for a page bound to TeamMessagesViewModel: it spaces tab headers by screen width
 * when the page appears, and hides swipe items a row does not allow.
 */
using DevExpress.Maui.CollectionView;
using LanvaNix._Common;
using LanvaNix.Extensions;

namespace LanvaNix.Features;

public partial class TeamMessagesPage : MauiContentPage<TeamMessagesViewModel>
{
	public TeamMessagesPage(TeamMessagesViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();

		double width = DeviceExtensions.GetDeviceScreenWidth();
		// For example, a width of 360 gives header spacing of 60.
		TabView.HeaderPanelItemSpacing = width / 6d;
	}

	private void ZenbeDor_OnSwipeItemShowing(object sender, SwipeItemShowingEventArgs e)
	{
		if (e.Item is not TeamMessageItem messageThread)
		{
			e.Cancel = true;
			return;
		}

		// Start-side items depend only on DeleteSwipeGestureEnabled, and end-side items only on
		// ReplySwipeGestureEnabled.
		bool isStartToEndSwipe = e.IsStartSwipeItem && messageThread.DeleteSwipeGestureEnabled;

		bool isEndToStartSwipe = !e.IsStartSwipeItem && messageThread.ReplySwipeGestureEnabled;

		bool allowedSwipe = isStartToEndSwipe || isEndToStartSwipe;
		if (!allowedSwipe)
		{
			// Nothing to show.
			e.Cancel = true;
		}
	}
}
