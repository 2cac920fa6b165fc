using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LanvaNix._Common.Components;
using LanvaNix.Config;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Schedules.Cells;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CalendarGameEventCell : Frame
{
#if false // used only by the left-out InitializeComponent below (an item with frame colours CalendarGameEventItem lacks)
    TapGestureRecognizer ShowEventDetailsTapGestureRecognizer;

    /// <summary>
    /// Property-changed handler: the new item becomes the cell's BindingContext, so every path
    /// bound in InitializeComponent resolves against it.
    /// </summary>
    static void BindingItemSource(CalendarGameEventCell view, CalendarGameEventItem oldValue, CalendarGameEventItem newValue) =>
        view.BindingContext = newValue;

    static void BindingFrameColor(CalendarGameEventCell view, CalendarGameEventItem oldValue, CalendarGameEventItem newValue)
    {
        // Set directly so the tap target follows the new item even before bindings refresh; a null
        // item clears the command and colours.
        view.ShowEventDetailsTapGestureRecognizer.Command = newValue?.ShowEventDetailsCommand;
        view.BackgroundColor = newValue?.BackgroundFrameColor;
        view.BorderColor = newValue?.BorderFrameColor;
    }

#endif
#if false // repeat of InitializeComponent in CalendarGameEventCell.Layout.xaml.cs (the fuller one)
    /// <summary>
    /// Builds the cell in code; all bindings use paths relative to the item.
    /// </summary>
    void InitializeComponent()
    {
        ShowEventDetailsTapGestureRecognizer = new TapGestureRecognizer();
        ShowEventDetailsTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(CalendarGameEventItem.ShowEventDetailsCommand));
        ShowEventDetailsTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, Binding.SelfPath);

        var dateStack = new VerticalStackLayout
        {
            Children =
            {
                DateLabel(nameof(CalendarGameEventItem.DateWeekDay)),
                DateLabel(nameof(CalendarGameEventItem.DateMonth)),
                DateLabel(nameof(CalendarGameEventItem.DateMonthDay))
            }
        };

        var avatar = new AvatarView();
        avatar.SetBinding(AvatarView.ImageUrlProperty, "Avatar.ImageUrl");
        avatar.SetBinding(AvatarView.SportProperty, "Avatar.Sport", BindingMode.TwoWay);
        avatar.SetBinding(AvatarView.AvatarColorProperty, "Avatar.AvatarColor");

        var timeLabel = BoundLabel(nameof(CalendarGameEventItem.Time));

        var statusIndicator = new BoxView { WidthRequest = 8, HeightRequest = 8, CornerRadius = 4 };
        statusIndicator.SetBinding(BoxView.ColorProperty, nameof(CalendarGameEventItem.StatusColor));
        statusIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(CalendarGameEventItem.ShowStatus));

        var statusLabel = new Label();
        statusLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(CalendarGameEventItem.ShowScheduled));
        statusLabel.SetBinding(Label.TextProperty, nameof(CalendarGameEventItem.GameStatus));

        var timeRow = new HorizontalStackLayout { Children = { timeLabel, statusIndicator, statusLabel } };

        var titleLabel = BoundLabel(nameof(CalendarGameEventItem.GameTitle));
        titleLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(CalendarGameEventItem.ShowTitle));

        var scores = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
        };
        scores.SetBinding(VisualElement.IsVisibleProperty, nameof(CalendarGameEventItem.ShowScores));
        scores.Add(BoundLabel(nameof(CalendarGameEventItem.Team1Name)), 0, 0);
        scores.Add(BoundLabel(nameof(CalendarGameEventItem.Team2Name)), 0, 1);
        scores.Add(BoundLabel(nameof(CalendarGameEventItem.Team1Score)), 1, 0);
        scores.Add(BoundLabel(nameof(CalendarGameEventItem.Team2Score)), 1, 1);

        var locationNameLabel = BoundLabel(nameof(CalendarGameEventItem.LocationName));
        var locationDetailLabel = BoundLabel(nameof(CalendarGameEventItem.LocationDetail));

        var attendeesTapGestureRecognizer = new TapGestureRecognizer();
        attendeesTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(CalendarGameEventItem.ShowAttendeesCommand));
        attendeesTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, Binding.SelfPath);

        var attendeeSection = new EventAttendeeSectionView();
        attendeeSection.SetBinding(EventAttendeeSectionView.SectionProperty, nameof(CalendarGameEventItem.AttendeeSection));
        attendeeSection.SetBinding(VisualElement.HeightRequestProperty, nameof(CalendarGameEventItem.AttendeeSectionHeight));

        var attendeeList = new VerticalStackLayout { Children = { attendeeSection } };
        attendeeList.SetBinding(VisualElement.IsVisibleProperty, nameof(CalendarGameEventItem.ShowAttendeeList));
        attendeeList.GestureRecognizers.Add(attendeesTapGestureRecognizer);

        var attendeeOption = new ImageButton();
        attendeeOption.SetBinding(VisualElement.IsVisibleProperty, nameof(CalendarGameEventItem.ShowAttendeeOption));
        attendeeOption.SetBinding(ImageButton.CommandProperty, nameof(CalendarGameEventItem.ShowAttendeesCommand));
        attendeeOption.SetBinding(ImageButton.CommandParameterProperty, Binding.SelfPath);

        var details = new VerticalStackLayout
        {
            Children = { timeRow, titleLabel, scores, locationNameLabel, locationDetailLabel, attendeeList }
        };

        var root = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };
        root.Add(dateStack, 0, 0);
        root.Add(avatar, 1, 0);
        root.Add(details, 2, 0);
        root.Add(attendeeOption, 3, 0);
        root.GestureRecognizers.Add(ShowEventDetailsTapGestureRecognizer);

        Content = root;
    }
#endif

    static Label BoundLabel(string textPath)
    {
        var label = new Label();
        label.SetBinding(Label.TextProperty, textPath);
        return label;
    }

    static Label DateLabel(string textPath)
    {
        var label = BoundLabel(textPath);
        label.SetBinding(Label.TextColorProperty, nameof(CalendarGameEventItem.DateTextColor));
        return label;
    }
}
