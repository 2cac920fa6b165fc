/*
 * Builds the team list page in code: a 69.5-unit header row above a pull-to-refresh, load-more
 * list whose rows a template selector picks, with an empty-state panel in the same row. Visuals
 * bind to view model properties by name.
 */
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.CollectionView;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Features.Team;

namespace LanvaNix.Features;

public partial class TeamListPage : MauiContentPage<TeamListViewModel>
{
	private ZenbeDor collectionView;
	private Image backImage;

	public TeamListPage(TeamListViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		var resources = new ResourceDictionary();
		Resources = resources;

		var teamTemplate = new DataTemplate(LoadTeamTemplate);
		resources.Add("Team", teamTemplate);
		var headerTemplate = new DataTemplate(LoadHeaderTemplate);
		resources.Add("Header", headerTemplate);
		var adsCellTemplate = new DataTemplate(LoadAdsCellTemplate);
		resources.Add("AdsCell", adsCellTemplate);
		var sponsorAdTemplate = new DataTemplate(LoadSponsorAdTemplate);
		resources.Add("SponsorAd", sponsorAdTemplate);

		var templateSelector = new HomeItemTemplateSelector
		{
			HeaderTeamTemplate = headerTemplate,
			TeamTemplate = teamTemplate,
			FanTeamTemplate = teamTemplate,
			SponsorAdTemplate = sponsorAdTemplate,
			AdsTemplate = adsCellTemplate
		};
		resources.Add("HomeItemTemplateSelector", templateSelector);

		this.SetAppThemeColor(BackgroundColorProperty, (Color)FindResource("PrimaryLight"), (Color)FindResource("PrimaryDark"));
		Padding = new Thickness(0);
		SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
		Shell.SetNavBarIsVisible(this, false);

		var rootGrid = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition(new GridLength(69.5)),
				new RowDefinition(GridLength.Star)
			}
		};

		// Team list
		collectionView = new ZenbeDor
		{
			ItemTemplate = (DataTemplate)FindResource("HomeItemTemplateSelector"),
			ItemSpacing = 16,
			Margin = new Thickness(0, 0, 0, 0),
			IsPullToRefreshEnabled = true,
			VerticalOptions = LayoutOptions.FillAndExpand,
			HorizontalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRow(collectionView, 1);
		collectionView.SetAppThemeColor(BackgroundColorProperty, (Color)FindResource("BackgroundLight"), (Color)FindResource("BackgroundDark"));
		collectionView.SetBinding(ZenbeDor.ItemsSourceProperty, new Binding("Items", BindingMode.OneWay));
		collectionView.SetBinding(ZenbeDor.IsLoadMoreEnabledProperty, new Binding("IsLoadMoreEnabled"));
		collectionView.SetBinding(ZenbeDor.PullToRefreshCommandProperty, new Binding("PullToRefreshCommand"));
		collectionView.SetBinding(ZenbeDor.IsRefreshingProperty, new Binding("IsLoadingMoreItems"));
		collectionView.SetBinding(ZenbeDor.LoadMoreCommandProperty, new Binding("LoadMoreItemsCommand"));
		rootGrid.Children.Add(collectionView);

		// Empty list view
		var emptyListLayout = new VerticalStackLayout
		{
			Spacing = 20,
			VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.Center,
			Padding = new Thickness(16, 0)
		};
		Grid.SetRow(emptyListLayout, 1);
		Grid.SetRowSpan(emptyListLayout, 3);
		emptyListLayout.SetBinding(IsVisibleProperty, new Binding("ShowEmptyListView", BindingMode.OneWay));

		backImage = new Image
		{
			HeightRequest = 100,
			WidthRequest = 100,
			Margin = new Thickness(0, 10)
		};
		backImage.SetBinding(Image.SourceProperty, new Binding("ImageResourceManager.StarFill", BindingMode.OneTime));
		emptyListLayout.Children.Add(backImage);

		var notSeeingTeamLabel = new Label
		{
			Style = (Style)FindResource("Title3Bold"),
			HorizontalTextAlignment = TextAlignment.Center
		};
		notSeeingTeamLabel.SetBinding(Label.TextProperty, Translate("NotSeeingYourTeam"));
		emptyListLayout.Children.Add(notSeeingTeamLabel);

		var emptyMessageLabel = new Label
		{
			HorizontalTextAlignment = TextAlignment.Center
		};
		emptyMessageLabel.SetBinding(Label.TextProperty, Translate("EmptyTeamListMessage"));
		emptyListLayout.Children.Add(emptyMessageLabel);

		var addTeamButton = new Button
		{
			TextTransform = TextTransform.Uppercase
		};
		addTeamButton.SetBinding(Button.TextProperty, Translate("AddaTeam"));
		addTeamButton.SetBinding(Button.CommandProperty, new Binding("NavigateToAddTeamCommand"));
		emptyListLayout.Children.Add(addTeamButton);

		var moreInformationLayout = new VerticalStackLayout();

		var stillLookingLabel = new Label
		{
			Style = (Style)FindResource("FootnoteRegularSecondaryColor"),
			VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.Center
		};
		stillLookingLabel.SetBinding(Label.TextProperty, Translate("StillLookingForMoreInformation"));
		moreInformationLayout.Children.Add(stillLookingLabel);

		var helpLayout = new HorizontalStackLayout
		{
			HorizontalOptions = LayoutOptions.Center
		};

		var takeALookLabel = new Label
		{
			Style = (Style)FindResource("FootnoteRegularSecondaryColor"),
			VerticalOptions = LayoutOptions.Center
		};
		takeALookLabel.SetBinding(Label.TextProperty, Translate("TakeaLookAtOur"));
		helpLayout.Children.Add(takeALookLabel);

		var helpArticleLabel = new Label
		{
			TextDecorations = TextDecorations.Underline,
			Style = (Style)FindResource("FootnoteRegularSecondaryColor"),
			VerticalOptions = LayoutOptions.Center
		};
		helpArticleLabel.SetBinding(Label.TextProperty, Translate("HelpArticle"));
		helpArticleLabel.SetAppThemeColor(Label.TextColorProperty, (Color)FindResource("TextLinkLight"), (Color)FindResource("TextLinkDark"));
		var helpTap = new TapGestureRecognizer();
		helpTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("NavigateToHelpWebViewCommand"));
		helpArticleLabel.GestureRecognizers.Add(helpTap);
		helpLayout.Children.Add(helpArticleLabel);

		moreInformationLayout.Children.Add(helpLayout);
		emptyListLayout.Children.Add(moreInformationLayout);
		rootGrid.Children.Add(emptyListLayout);

		// Header
		var headerGrid = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition(new GridLength(35)),
				new RowDefinition(new GridLength(35)),
				new RowDefinition(new GridLength(0.5))
			},
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Auto)
			}
		};
		Grid.SetRow(headerGrid, 0);

		var topBackground = new BoxView();
		topBackground.SetAppThemeColor(BoxView.ColorProperty, (Color)FindResource("PrimaryLight"), (Color)FindResource("PrimaryDark"));
		Grid.SetColumnSpan(topBackground, 3);
		headerGrid.Children.Add(topBackground);

		var bottomBackground = new BoxView();
		bottomBackground.SetAppThemeColor(BoxView.ColorProperty, (Color)FindResource("White"), (Color)FindResource("SurfaceDark"));
		Grid.SetColumnSpan(bottomBackground, 3);
		Grid.SetRow(bottomBackground, 1);
		headerGrid.Children.Add(bottomBackground);

		var headerLogo = new Image
		{
			VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.Center
		};
		headerLogo.SetAppTheme<ImageSource>(Image.SourceProperty, "se_header_dark.png", "se_header_dark.png");
		Grid.SetColumnSpan(headerLogo, 3);
		headerGrid.Children.Add(headerLogo);

		var searchGrid = new Grid();
		Grid.SetColumn(searchGrid, 2);
		var searchTap = new TapGestureRecognizer();
		searchTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("NavigateToSearchTeamCommand"));
		searchGrid.GestureRecognizers.Add(searchTap);

		var searchImage = new Image
		{
			Margin = new Thickness(0, 0, 16, 0),
			HorizontalOptions = LayoutOptions.End,
			HeightRequest = 24,
			WidthRequest = 24
		};
		searchImage.SetBinding(Image.SourceProperty, new Binding("ImageResourceManager.MagnifyingGlassSolid", BindingMode.OneTime));
		var tintBehavior = new IconTintColorBehavior();
		tintBehavior.SetAppThemeColor(IconTintColorBehavior.TintColorProperty, (Color)FindResource("White"), (Color)FindResource("White"));
		searchImage.Behaviors.Add(tintBehavior);
		searchGrid.Children.Add(searchImage);
		headerGrid.Children.Add(searchGrid);

		var avatar = new Avatar
		{
			Margin = new Thickness(16, 0, 0, 10)
		};
		avatar.SetBinding(BindingContextProperty, new Binding("Avatar"));
		Grid.SetRow(avatar, 0);
		Grid.SetRowSpan(avatar, 2);
		avatar.SetValue(Avatar.HasShadowProperty, true);
		headerGrid.Children.Add(avatar);

		var firstNameLabel = new Label
		{
			Margin = new Thickness(12, -2, 0, 0),
			Style = (Style)FindResource("FootnoteRegular"),
			VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.Start
		};
		firstNameLabel.SetBinding(Label.TextProperty, new Binding("UserFirstName"));
		Grid.SetRow(firstNameLabel, 1);
		Grid.SetColumn(firstNameLabel, 1);
		firstNameLabel.SetAppThemeColor(Label.TextColorProperty, (Color)FindResource("TextPrimaryLight"), (Color)FindResource("TextPrimaryDark"));
		headerGrid.Children.Add(firstNameLabel);

		var separator = new SeparatorComponent();
		Grid.SetRow(separator, 2);
		Grid.SetColumnSpan(separator, 3);
		headerGrid.Children.Add(separator);

		rootGrid.Children.Add(headerGrid);

		Content = rootGrid;
	}

	private object FindResource(string key)
	{
		// Page resources are checked first, so the templates and selector must be registered
		// before they are looked up; other keys fall back to application resources, where a
		// missing key throws.
		if (Resources.TryGetValue(key, out var value))
			return value;
		return Application.Current!.Resources[key];
	}

	// The row factories the page-local templates above are built from (the pieces in TeamListPage.TeamCellTemplate/.AdTemplate/.SponsorAdTemplate).
	private object LoadTeamTemplate() => new HomeTeamCell();

	private object LoadHeaderTemplate() => new HomeHeaderTeamCell();

	private object LoadAdsCellTemplate() => LoadDataTemplate().CreateContent();

	private object LoadSponsorAdTemplate() => new SponsorAdCellTemplate().LoadDataTemplate();

	private static BindingBase Translate(string key)
	{
		// Returns the binding the localization markup extension would give in XAML for this key,
		// with no service provider.
		return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null!);
	}
}
