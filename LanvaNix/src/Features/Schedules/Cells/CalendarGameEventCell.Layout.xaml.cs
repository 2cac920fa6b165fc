/*
 * Builds the event cell's view tree in code: a date column beside a theme-colored card holding
 * avatar, time, status, title or scores, location, and attendee or RSVP rows, all bound to the
 * binding context.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Components;
using LanvaNix.Services;

namespace LanvaNix.Features.Schedules.Cells
{
	public partial class CalendarGameEventCell : Frame
	{
		private Grid bodyGrid;

		[System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(bodyGrid))]
		private void InitializeComponent()
		{
			Resources = new ResourceDictionary();

			var attendeeCell = new DataTemplate(new AttendeeTemplate().LoadDataTemplate);
			Resources.Add("AttendeeCell", attendeeCell);

			var attendeeTemplateSelector = new ScheduleItemTemplateSelector();
			attendeeTemplateSelector.AttendeeTemplate = attendeeCell;
			Resources.Add("ScheduleItemAttendeeTemplateSelector", attendeeTemplateSelector);

			HasShadow = false;
			HorizontalOptions = LayoutOptions.StartAndExpand;
			Padding = new Thickness(0);
			BackgroundColor = Colors.Transparent;

			var detailsTap = new TapGestureRecognizer();
			detailsTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowEventDetailsCommand");
			detailsTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			GestureRecognizers.Add(detailsTap);

			var rootGrid = new Grid
			{
				ColumnSpacing = 8,
				ColumnDefinitions =
				{
					new ColumnDefinition(new GridLength(40)),
					new ColumnDefinition(GridLength.Star),
				},
				HorizontalOptions = LayoutOptions.Fill,
			};
			CompressedLayout.SetIsHeadless(rootGrid, true);

			var dateStack = new VerticalStackLayout { WidthRequest = 40 };

			var weekDayLabel = new Label { HorizontalOptions = LayoutOptions.End };
			weekDayLabel.SetBinding(Label.TextProperty, "DateWeekDay", BindingMode.OneTime);
			weekDayLabel.Style = (Style)FindStaticResource("Caption1Regular");
			weekDayLabel.SetBinding(Label.TextColorProperty, "DateTextColor", BindingMode.OneTime);
			dateStack.Children.Add(weekDayLabel);

			var monthLabel = new Label { HorizontalOptions = LayoutOptions.End };
			monthLabel.SetBinding(Label.TextProperty, "DateMonth", BindingMode.OneTime);
			monthLabel.Style = (Style)FindStaticResource("FootnoteBold");
			monthLabel.SetBinding(Label.TextColorProperty, "DateTextColor", BindingMode.OneTime);
			dateStack.Children.Add(monthLabel);

			var dayLabel = new Label { HorizontalOptions = LayoutOptions.End, FontSize = 24 };
			dayLabel.SetBinding(Label.TextProperty, "DateMonthDay", BindingMode.OneTime);
			dayLabel.SetBinding(Label.TextColorProperty, "DateTextColor", BindingMode.OneTime);
			dayLabel.FontAttributes = FontAttributes.Bold;
			dateStack.Children.Add(dayLabel);

			rootGrid.Children.Add(dateStack);

			var card = new Frame
			{
				CornerRadius = 14,
				HasShadow = false,
				Padding = new Thickness(16),
			};
			Grid.SetColumn(card, 1);
			card.SetAppThemeColor(VisualElement.BackgroundColorProperty,
				(Color)FindStaticResource("White"),
				(Color)FindStaticResource("SurfaceDark"));

			bodyGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(new GridLength(36)),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
				},
				ColumnDefinitions =
				{
					new ColumnDefinition(new GridLength(36)),
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto),
				},
				ColumnSpacing = 8,
				RowSpacing = 12,
				StyleId = "bodyGrid",
			};

			var avatar = new Avatar();
			avatar.SetBinding(Avatar.ImageUrlProperty, "Avatar.ImageUrl", BindingMode.OneTime);
			avatar.SetBinding(Avatar.SportProperty, "Avatar.Sport");
			avatar.SetBinding(Avatar.AvatarColorProperty, "Avatar.AvatarColor", BindingMode.OneTime);
			avatar.SetValue(Avatar.SizeProperty, 36);
			bodyGrid.Children.Add(avatar);

			var timeLabel = new Label
			{
				MaxLines = 1,
				LineBreakMode = LineBreakMode.TailTruncation,
				VerticalOptions = LayoutOptions.Center,
			};
			timeLabel.SetBinding(Label.TextProperty, "Time", BindingMode.OneTime);
			Grid.SetColumn(timeLabel, 1);
			timeLabel.Style = (Style)FindStaticResource("SubheadBold");
			bodyGrid.Children.Add(timeLabel);

			var statusGrid = new Grid
			{
				VerticalOptions = LayoutOptions.Center,
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto),
				},
				RowDefinitions =
				{
					new RowDefinition(new GridLength(28)),
				},
				ColumnSpacing = 4,
			};
			Grid.SetColumn(statusGrid, 2);
			CompressedLayout.SetIsHeadless(statusGrid, true);

			var statusBackground = new Frame
			{
				HasShadow = false,
				CornerRadius = 14,
			};
			Grid.SetColumnSpan(statusBackground, 2);
			statusBackground.SetAppThemeColor(VisualElement.BackgroundColorProperty,
				(Color)FindStaticResource("GameStatusBackgroundLight"),
				(Color)FindStaticResource("GameStatusBackgroundDark"));
			statusGrid.Children.Add(statusBackground);

			var statusDot = new BoxView
			{
				Margin = new Thickness(12, 0, 0, 0),
				HeightRequest = 10,
				WidthRequest = 10,
				CornerRadius = new CornerRadius(4),
				VerticalOptions = LayoutOptions.Center,
			};
			statusDot.SetBinding(BoxView.ColorProperty, "StatusColor", BindingMode.OneTime);
			statusDot.SetBinding(VisualElement.IsVisibleProperty, "ShowStatus", BindingMode.OneTime);
			Grid.SetColumn(statusDot, 0);
			statusGrid.Children.Add(statusDot);

			var flagImage = new Image
			{
				Margin = new Thickness(12, 0, 0, 0),
				HeightRequest = 16,
				WidthRequest = 16,
				VerticalOptions = LayoutOptions.Center,
			};
			flagImage.SetBinding(Image.SourceProperty, new Binding("Flag", BindingMode.OneTime, source: ImageResourceManager.Instance));
			flagImage.SetBinding(VisualElement.IsVisibleProperty, "ShowScheduled", BindingMode.OneTime);
			Grid.SetColumn(flagImage, 0);
			statusGrid.Children.Add(flagImage);

			var statusLabel = new Label
			{
				Margin = new Thickness(0, 0, 12, 0),
				VerticalOptions = LayoutOptions.Center,
			};
			statusLabel.SetBinding(Label.TextProperty, "GameStatus", BindingMode.OneTime);
			Grid.SetColumn(statusLabel, 1);
			statusLabel.Style = (Style)FindStaticResource("Caption2Regular");
			statusLabel.TextColor = (Color)FindStaticResource("TextPrimaryLight");
			statusGrid.Children.Add(statusLabel);

			bodyGrid.Children.Add(statusGrid);

			var titleLabel = new Label
			{
				MaxLines = 1,
				LineBreakMode = LineBreakMode.TailTruncation,
				VerticalOptions = LayoutOptions.Center,
			};
			titleLabel.SetBinding(Label.TextProperty, "GameTitle", BindingMode.OneTime);
			titleLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowTitle", BindingMode.OneTime);
			Grid.SetRow(titleLabel, 1);
			Grid.SetColumnSpan(titleLabel, 2);
			titleLabel.Style = (Style)FindStaticResource("RegularLabelBold");
			bodyGrid.Children.Add(titleLabel);

			var scoresGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(new GridLength(20)),
					new RowDefinition(new GridLength(20)),
				},
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto),
				},
			};
			scoresGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowScores", BindingMode.OneTime);
			Grid.SetRow(scoresGrid, 1);
			Grid.SetColumn(scoresGrid, 0);
			Grid.SetColumnSpan(scoresGrid, 3);

			var team1NameLabel = new Label
			{
				MaxLines = 1,
				VerticalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.TailTruncation,
			};
			team1NameLabel.SetBinding(Label.TextProperty, "Team1Name", BindingMode.OneTime);
			scoresGrid.Children.Add(team1NameLabel);

			var team2NameLabel = new Label
			{
				MaxLines = 1,
				VerticalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.TailTruncation,
			};
			team2NameLabel.SetBinding(Label.TextProperty, "Team2Name", BindingMode.OneTime);
			Grid.SetRow(team2NameLabel, 1);
			scoresGrid.Children.Add(team2NameLabel);

			var team1ScoreLabel = new Label();
			team1ScoreLabel.SetBinding(Label.TextProperty, "Team1Score", BindingMode.OneTime);
			team1ScoreLabel.Style = (Style)FindStaticResource("RegularLabelBold");
			team1ScoreLabel.MaxLines = 1;
			team1ScoreLabel.VerticalOptions = LayoutOptions.Center;
			team1ScoreLabel.HorizontalTextAlignment = TextAlignment.End;
			team1ScoreLabel.LineBreakMode = LineBreakMode.TailTruncation;
			Grid.SetColumn(team1ScoreLabel, 1);
			scoresGrid.Children.Add(team1ScoreLabel);

			var team2ScoreLabel = new Label();
			team2ScoreLabel.SetBinding(Label.TextProperty, "Team2Score", BindingMode.OneTime);
			team2ScoreLabel.Style = (Style)FindStaticResource("RegularLabelBold");
			team2ScoreLabel.MaxLines = 1;
			team2ScoreLabel.VerticalOptions = LayoutOptions.Center;
			team2ScoreLabel.HorizontalTextAlignment = TextAlignment.End;
			team2ScoreLabel.LineBreakMode = LineBreakMode.TailTruncation;
			Grid.SetColumn(team2ScoreLabel, 1);
			Grid.SetRow(team2ScoreLabel, 1);
			scoresGrid.Children.Add(team2ScoreLabel);

			bodyGrid.Children.Add(scoresGrid);

			var locationStack = new VerticalStackLayout();
			CompressedLayout.SetIsHeadless(locationStack, true);
			Grid.SetRow(locationStack, 2);
			Grid.SetColumnSpan(locationStack, 2);

			var locationNameLabel = new Label();
			locationNameLabel.SetBinding(Label.TextProperty, "LocationName", BindingMode.OneTime);
			locationNameLabel.Style = (Style)FindStaticResource("SubheadRegular");
			locationStack.Children.Add(locationNameLabel);

			var locationDetailLabel = new Label();
			locationDetailLabel.SetBinding(Label.TextProperty, "LocationDetail", BindingMode.OneTime);
			locationDetailLabel.Style = (Style)FindStaticResource("Caption1Regular");
			locationStack.Children.Add(locationDetailLabel);

			bodyGrid.Children.Add(locationStack);

			var attendeeStack = new VerticalStackLayout();
			attendeeStack.SetBinding(VisualElement.IsVisibleProperty, "ShowAttendeeList", BindingMode.OneTime);
			Grid.SetRow(attendeeStack, 3);
			Grid.SetColumnSpan(attendeeStack, 2);

			var attendeeListTap = new TapGestureRecognizer();
			attendeeListTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowAttendeesCommand");
			attendeeListTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			attendeeStack.GestureRecognizers.Add(attendeeListTap);

			var attendeesCollapse = new EventAttendeesCollapse
			{
				Margin = new Thickness(0, 8, 0, 0),
			};
			attendeesCollapse.SetBinding(BindableObject.BindingContextProperty, "AttendeeSection", BindingMode.OneTime);
			attendeesCollapse.SetBinding(VisualElement.HeightRequestProperty, "AttendeeSectionHeight", BindingMode.TwoWay);
			attendeeStack.Children.Add(attendeesCollapse);

			bodyGrid.Children.Add(attendeeStack);

			var rsvpStack = new HorizontalStackLayout { Spacing = 4 };
			rsvpStack.SetBinding(VisualElement.IsVisibleProperty, "ShowAttendeeOption", BindingMode.OneTime);
			Grid.SetRow(rsvpStack, 3);
			Grid.SetColumnSpan(rsvpStack, 2);

			var rsvpTap = new TapGestureRecognizer();
			rsvpTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowAttendeesCommand");
			rsvpTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			rsvpStack.GestureRecognizers.Add(rsvpTap);

			var rsvpImage = new Image();
			rsvpImage.SetBinding(Image.SourceProperty, new Binding("RSVP", BindingMode.OneTime, source: ImageResourceManager.Instance));
			rsvpStack.Children.Add(rsvpImage);

			var rsvpLabel = new Label { Text = "Are you going?" };
			rsvpLabel.Style = (Style)FindStaticResource("SubheadBold");
			rsvpLabel.VerticalOptions = LayoutOptions.Center;
			rsvpLabel.SetAppThemeColor(Label.TextColorProperty,
				(Color)FindStaticResource("PrimaryLight"),
				(Color)FindStaticResource("PrimaryDark"));
			rsvpStack.Children.Add(rsvpLabel);

			bodyGrid.Children.Add(rsvpStack);

			card.Content = bodyGrid;
			rootGrid.Children.Add(card);
			Content = rootGrid;
		}

		private object FindStaticResource(string key)
		{
			// Checks the cell's own dictionary first, then falls back to the application-wide
			// resources.
			if (Resources.TryGetValue(key, out var value))
				return value;
			return Application.Current.Resources[key];
		}
	}
}
