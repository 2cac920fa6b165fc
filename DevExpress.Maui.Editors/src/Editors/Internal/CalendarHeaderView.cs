/*
 * Builds a calendar header: a dock layout with the backward arrow on the left, the forward arrow
 * on the right, and a vertical stack of subtitle over title filling the middle. Every color, font,
 * icon and command is copied from a CalendarHeaderViewModel found in BindingContext. Within this
 * class Update runs only when the binding context changes, so later appearance edits reach the
 * buttons only through a new binding context. Tapping the title runs the view model's
 * SwitchViewCommand, and tapping the subtitle switches the calendar straight to the Decade view.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
  internal class CalendarHeaderView : DXDockLayout {
    readonly DXButton forwardButton;
    readonly DXButton backwardButton;
    readonly DXButton titleButton;
    readonly DXButton subtitleButton;
    /// <summary>
    /// The static constructor runs before the first header is created, so
    /// EditorsHandlersRegistrar.Init has completed before any DXButton here is built.
    /// </summary>
    static CalendarHeaderView() {
      EditorsHandlersRegistrar.Init();
    }
    public CalendarHeaderView() {
      // End pins both arrows to the bottom of the header, level with the title, which sits under
      // the subtitle in the stack.
      forwardButton = new DXButton() { ButtonType = DXButtonType.ToolButton, VerticalOptions = LayoutOptions.End };
      backwardButton = new DXButton() { ButtonType = DXButtonType.ToolButton, VerticalOptions = LayoutOptions.End };
      // 24 units of horizontal padding and none vertically widen the tap area of the text buttons
      // without making the header taller.
      titleButton = new DXButton() { ButtonType = DXButtonType.ToolButton, Padding = new Thickness(24, 0) };
      subtitleButton = new DXButton() { ButtonType = DXButtonType.ToolButton, Padding = new Thickness(24, 0) };
      var headerTextContainer = new DXStackLayout { VerticalOptions = LayoutOptions.Center };
      // Adding the subtitle first places it above the title in the stack.
      headerTextContainer.Children.Add(subtitleButton);
      headerTextContainer.Children.Add(titleButton);
      // Dock values are attached properties read by the parent DXDockLayout when it arranges the
      // children.
      DXDockLayout.SetDock(backwardButton, Dock.Left);
      DXDockLayout.SetDock(forwardButton, Dock.Right);
      DXDockLayout.SetDock(headerTextContainer, Dock.Top);
      Children.Add(forwardButton);
      Children.Add(backwardButton);
      Children.Add(headerTextContainer);
      // Only the subtitle gets a Clicked handler; the other three buttons act through the commands
      // assigned in Update.
      subtitleButton.Clicked += (s, e) => OnSubtitleClicked();
      // 12 units above and below, none at the sides, so the arrows reach the edges.
      Padding = new Thickness(0, 12);
    }
    protected override void OnBindingContextChanged() {
      base.OnBindingContextChanged();
      Update();
    }
    /// <summary>
    /// If BindingContext is null or some other type, nothing is changed and the buttons keep the
    /// values from the last valid view model.
    /// </summary>
    void Update() {
      var calendarHeaderViewModel = BindingContext as CalendarHeaderViewModel;
      if(calendarHeaderViewModel != null) {
        var calendar = calendarHeaderViewModel.Calendar;
        BackgroundColor = calendar.ActualAppearance.HeaderBackgroundColor;
        titleButton.Content = calendarHeaderViewModel.TitleText;
        subtitleButton.Content = calendarHeaderViewModel.SubtitleText;
        titleButton.TextColor = calendar.ActualAppearance.HeaderTitleTextColor;
        // Using the same text color when disabled, plus a transparent disabled background, makes a
        // disabled title look the same as an enabled one.
        titleButton.DisabledTextColor = calendar.ActualAppearance.HeaderTitleTextColor;
        titleButton.DisabledBackgroundColor = Colors.Transparent;
        subtitleButton.TextColor = calendar.ActualAppearance.HeaderSubtitleTextColor;
        titleButton.FontFamily = calendar.ActualAppearance.HeaderTitleFontFamily;
        subtitleButton.FontFamily = calendar.ActualAppearance.HeaderSubtitleFontFamily;
        titleButton.FontSize = calendar.ActualAppearance.HeaderTitleFontSize;
        subtitleButton.FontSize = calendar.ActualAppearance.HeaderSubtitleFontSize;
        titleButton.FontAttributes = calendar.ActualAppearance.HeaderTitleFontAttributes;
        subtitleButton.FontAttributes = calendar.ActualAppearance.HeaderSubtitleFontAttributes;
        // Only the subtitle can be hidden; the title stays visible.
        subtitleButton.IsVisible = calendar.ShowHeaderSubtitle;
        backwardButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;
        forwardButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;
        titleButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;
        subtitleButton.PressedBackgroundColor = calendar.ActualAppearance.PressedItemColor;
        // Commands are reassigned on each update, so a new view model replaces the previous
        // navigation commands.
        backwardButton.Command = calendarHeaderViewModel.NavigateBackwardCommand;
        forwardButton.Command = calendarHeaderViewModel.NavigateForwardCommand;
        titleButton.Command = calendarHeaderViewModel.SwitchViewCommand;
        backwardButton.Icon = calendarHeaderViewModel.BackwardIcon;
        forwardButton.Icon = calendarHeaderViewModel.ForwardIcon;
        backwardButton.IconColor = calendarHeaderViewModel.BackwardIconColor;
        forwardButton.IconColor = calendarHeaderViewModel.ForwardIconColor;
      }
    }
    /// <summary>
    /// Does nothing when there is no view model, and does not assign the view type again when the
    /// calendar already shows Decade.
    /// </summary>
    void OnSubtitleClicked() {
      var viewModel = BindingContext as CalendarHeaderViewModel;
      if(viewModel != null) {
        if(viewModel.Calendar.ActiveViewType != DXCalendarViewType.Decade)
          viewModel.Calendar.ActiveViewType = DXCalendarViewType.Decade;
      }
    }
  }
}
