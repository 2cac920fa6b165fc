using DevExpress.Maui.CollectionView;
using LocalizationResourceManager.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Features.Roster.cells;
using LanvaNix.Platforms.Views;

namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
{
    private Grid container;
    private BoxView bgSelectionBox;
    private Button playersBtn;
    private Button staffBtn;
    private AdCell adsView;
    private ZenbeDor collectionView;

#if false // repeat of the constructor in RosterPage.xaml.cs (the one the container calls)
    public RosterPage()
    {
        InitializeComponent();
    }
#endif

    /// <summary>
    /// Ad row is 70 high and rows above total 95, hence the list's 170 top margin.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ResourceDictionary
        {
            { "StringIsNullToIsVisibleConverter", new StringIsNullToIsVisibleConverter() },
            {
                "EmptyCellTemplate",
                new DataTemplate(() =>
                {
                    var teamNameLabel = new Label
                    {
                        FontAttributes = FontAttributes.Bold,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalTextAlignment = TextAlignment.Center
                    };

                    teamNameLabel.SetBinding(Label.TextProperty, "TeamName");

                    var grid = new Grid()
                    {
                        Children =
                        {
                            new ContentView
                            {
                                Padding = new Thickness(0, 5),
                                Content = teamNameLabel
                            }
                        }
                    };

                    var label = new Label
                    {
                        FontAttributes = FontAttributes.Bold,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        HorizontalTextAlignment = TextAlignment.Center
                    };

                    label.SetBinding(Label.TextProperty, "Title");

                    var labelStackLayout = new StackLayout
                    {
                        Padding = new Thickness(0, 10)
                    };

                    labelStackLayout.Children.Add(label);

                    StackLayout stackLayout = new()
                    {
                        Children = { labelStackLayout }
                    };

                    stackLayout.SetBinding(StackLayout.IsVisibleProperty, new Binding("Title", converter: new StringIsNullToIsVisibleConverter()));

                    grid.Children.Add(stackLayout);

                    grid.Children.Add(new cells.EmptyCell());

                    return grid;

                })
            },
            {
                "HeaderCellTemplate",
                new DataTemplate(() => new ContentView())
            },
            {
                "ActiveMembersTemplate",
                PersonaCellTemplate()
            },
            {
                "PendingMembersTemplate",
                CreatePendingMemberTemplate()
            },
            {
                "RosterMemberMissingEmailTemplate",
                MemberMissingEmailTemplate
            }
        };

        resources.Add(
            "RosterItemTemplateSelector",
            new BaseRosterTemplateSelctor
            {
                EmptyCellTemplate = (DataTemplate)resources["EmptyCellTemplate"],
                HeaderCellTemplate = (DataTemplate)resources["HeaderCellTemplate"],
                ActiveMembersTemplate = (DataTemplate)resources["ActiveMembersTemplate"],
                RosterMemberMissingEmailTemplate = (DataTemplate)resources["RosterMemberMissingEmailTemplate"],
                PendingMembersTemplate = (DataTemplate)resources["PendingMembersTemplate"]
            });

        Resources = resources;

        Shell.SetTabBarIsVisible(this, false);
        Shell.SetNavBarIsVisible(this, false);
        Padding = new Thickness(0);

        container = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(45),
                new RowDefinition(50),
                new RowDefinition(70),
                new RowDefinition(GridLength.Star),
                new RowDefinition(45),
            }
        };

        var titleLabel = new Label
        {
            LineBreakMode = LineBreakMode.TailTruncation,
            MaxLines = 1,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)Application.Current.Resources["Title3Bold"]
        };

        titleLabel.SetBinding(Label.TextProperty, new Binding("TeamName", BindingMode.OneWay));

        var subtitleLabel = new Label
        {
            Style = (Style)Application.Current.Resources["FootnoteRegularSecondaryColor"],
            MaxLines = 1,
            LineBreakMode = LineBreakMode.TailTruncation,
            HorizontalTextAlignment = TextAlignment.Center
        };

        subtitleLabel.SetBinding(Label.TextProperty, Translate("Roster"));
        subtitleLabel.SetAppThemeColor(
            Label.TextColorProperty,
            (Color)Application.Current.Resources["TextSecondaryLight"],
            (Color)Application.Current.Resources["TextSecondaryDark"]);

        var labelStack = new VerticalStackLayout
        {
            Margin = new Thickness(46, 0, 46, 0),
            VerticalOptions = LayoutOptions.Center,
            Children = { titleLabel, subtitleLabel }
        };

        container.Children.Add(new Grid
        {
            Children =
            {
                labelStack,
                new BackButtonComponent()
            }
        });

        var selectionGrid = new Grid
        {
            Margin = new Thickness(16, 5),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
            }
        };

        Grid.SetRow(selectionGrid, 1);
        Grid.SetColumnSpan(selectionGrid, 4);

        var trackBox = new BoxView
        {
            Color = Colors.LightGray,
            CornerRadius = 8
        };

        Grid.SetColumnSpan(trackBox, 2);

        playersBtn = new Button
        {
            BackgroundColor = Colors.Transparent,
            Padding = new Thickness(0)
        };

        playersBtn.SetBinding(Button.TextProperty, Translate("Players"));
        playersBtn.Clicked += PlayersBtnClicked;
        Grid.SetRow(playersBtn, 1);

        bgSelectionBox = new BoxView
        {
            Color = (Color)Application.Current.Resources["PrimaryLight"],
            CornerRadius = 8,
            HorizontalOptions = LayoutOptions.Start
        };

        Grid.SetColumnSpan(bgSelectionBox, 2);
        bgSelectionBox.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: playersBtn));
        bgSelectionBox.SetBinding(VisualElement.HeightRequestProperty, new Binding("Height", source: playersBtn));

        staffBtn = new Button
        {
            TextColor = Colors.Black,
            Padding = new Thickness(0),
            BackgroundColor = Colors.Transparent
        };

        staffBtn.SetBinding(Button.TextProperty, Translate("Staff"));
        staffBtn.Clicked += StaffBtnClicked;
        Grid.SetRow(staffBtn, 1);
        Grid.SetColumn(staffBtn, 1);

        selectionGrid.Children.Add(trackBox);
        selectionGrid.Children.Add(bgSelectionBox);
        selectionGrid.Children.Add(playersBtn);
        selectionGrid.Children.Add(staffBtn);

        container.Children.Add(selectionGrid);

        adsView = new AdCell
        {
            AdSize = MauiAdSize.Banner,
            AdHeight = 50,
            AdWidth = 320
        };

        Grid.SetRow(adsView, 2);
        adsView.SetBinding(VisualElement.IsVisibleProperty, "RemoteConfig.AppAdsEnabled");
        adsView.SetBinding(AdCell.AdUnitIdProperty, "RemoteConfig.AppAdsBannerUnitId");
        adsView.SetBinding(AdCell.IsLoadingProperty, "AdsViewItem.IsLoading");
        adsView.SetBinding(AdCell.ViewItemProperty, "AdsViewItem");
        adsView.SetBinding(AdCell.AdManagerProperty, "AdsViewItem.AdManager");

        container.Children.Add(adsView);

        collectionView = new ZenbeDor
        {
            ItemTemplate = (DataTemplate)resources["RosterItemTemplateSelector"],
            IsScrollBarVisible = false,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(0, 170, 0, 0)
        };

        Grid.SetRowSpan(collectionView, 5);
        Grid.SetColumnSpan(collectionView, 4);
        collectionView.SetBinding(ZenbeDor.ItemsSourceProperty, new Binding("Items", BindingMode.OneWay));

        container.Children.Add(collectionView);

        var tabBar = new TabBarActionComponent();
        Grid.SetRow(tabBar, 4);
        tabBar.SetBinding(BindingContextProperty, new Binding("TabBarItems", BindingMode.OneWay));

        container.Children.Add(tabBar);

        Content = container;
    }

    /// <summary>
    /// Wraps TranslateExtension so code-built labels get the same localized binding XAML would
    /// give, updating when the culture changes; ProvideValue is passed null, so the extension must
    /// not need a service provider.
    /// </summary>
    private static BindingBase Translate(string key) =>
        ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
}
