/*
 * Hosts the schedule screen: the constructor links the view model and native schedule view back to
 * this page, then sets tab bar visibility from the Shell route; each appearance reloads data and
 * either tries a review prompt or hides the tab bar.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Plugin.Maui.AppRating;
using LanvaNix.Common;
using LanvaNix.Features.Schedules.BottomSheets;
using LanvaNix.Features.Schedules.Calendar;
using LanvaNix.Services.RateApp;
using LanvaNix._Common;
using LanvaNix._Common.Components;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace LanvaNix.Features;

public partial class SchedulesPage : BaseContentPage, IPageViewManager
{
    public SchedulesPage(SchedulePageViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;

        ViewModel = viewModel;
        // Assigned before OnPageLoaded runs, so the back-reference is already set during that
        // call.
        ViewModel.ViewManager = this;
        ViewModel.OnPageLoaded();

        this.nativeScheduleView.PageViewManager = this;

        var shellState = Shell.Current.CurrentState;
        // The tab bar shows only when the current location ends with the schedules route.
        var isTabBarVisible = shellState.Location.ToString().EndsWith(Routes.Instance.SchedulesRoute);
        Shell.SetTabBarIsVisible(this, isTabBarVisible);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        ViewModel.LoadPage();

        // With a team set, the tab bar layout is left unchanged.
        if(this.ViewModel.Team is not null)
        {
            ReviewApp.Instance.TryShowInAppReview("RateAppShowOnDemandKey");
            return;
        }

        // Without a team, the tab bar is hidden and the margin cleared so the schedule view takes
        // its space.
        this.tabbar.IsVisible = false;
        this.tabbar.BackgroundColor = Colors.Transparent;
        this.nativeScheduleView.Margin = new Thickness(0, 0, 0, 0);
    }

    protected override void OnPageLoaded()
    {
        base.OnPageLoaded();
    }

    public override StatusBarStyle GetStatusBarStyle() => StatusBarStyle.DarkContent;

    public virtual void ShowAttendeeBottomView()
    {
        var attendeeBottomSheet = new AttendeeBottomSheet();
        BottomSheetsService.Show(attendeeBottomSheet);
    }

    public SchedulePageViewModel ViewModel { get; set; }

    public ScheduleViewModel CalendarViewModel { get; set; }

    public virtual void NavigateBack() => _Common.Utils.Navigation.NavigateBack();
}
