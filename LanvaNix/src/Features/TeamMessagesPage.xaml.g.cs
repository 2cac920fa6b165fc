using LocalizationResourceManager.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using LanvaNix._Common;
using LanvaNix._Common.Components;

namespace LanvaNix.Features;

/// <summary>
/// TeamMessagesPage
/// </summary>
public partial class TeamMessagesPage : MauiContentPage<TeamMessagesViewModel>
{
    [System.Diagnostics.CodeAnalysis.MemberNotNull("EmptyView")]
    [System.Diagnostics.CodeAnalysis.MemberNotNull("TabView")]
    private void InitializeComponent()
    {
        object Resource(string key) => Application.Current.Resources[key];

        BindingBase Translate(string text) =>
            ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<BindingBase>)new TranslateExtension { Text = text }).ProvideValue(null);

        var isSelectedToColorConverter = new TabSelectedColorConverter();
        var stringIsNullToIsVisibleConverter = new StringIsNullToIsVisibleConverter();
        var resources = new ResourceDictionary();
        var teamNameLabel = new Label();
        var messagesLabel = new Label();
        var titleStack = new VerticalStackLayout();
        var backButton = new BackButtonComponent();
        var headerGrid = new Grid();
        var emptyImage = new Image();
        var noMessagesLabel = new Label();
        var noMessagesCopyLabel = new Label();
        var emptyView = new VerticalStackLayout();
        var itemHeaderTemplate = new DataTemplate();
        var itemTemplate = new DataTemplate();
        var tabView = new DevExpress.Maui.Controls.TabView();
        var tabBar = new TabBarActionComponent();
        var rootGrid = new Grid();

        var nameScope = NameScope.GetNameScope(this) as NameScope ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        ((INameScope)nameScope).RegisterName("EmptyView", emptyView);
        emptyView.StyleId = "EmptyView";
        ((INameScope)nameScope).RegisterName("TabView", tabView);
        tabView.StyleId = "TabView";
        EmptyView = emptyView;
        TabView = tabView;

        Resources = resources;
        resources.Add("isSelectedToColorConverter", isSelectedToColorConverter);
        resources.Add("StringIsNullToIsVisibleConverter", stringIsNullToIsVisibleConverter);
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);
        Title = "TeamMessagesPage";
        Padding = new Thickness(0);

        rootGrid.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(new GridLength(45)),
            new RowDefinition(new GridLength(20)),
            new RowDefinition(GridLength.Star),
            new RowDefinition(new GridLength(35)));
        rootGrid.Padding = new Thickness(0, 16);

        titleStack.Margin = new Thickness(46, 0, 46, 0);
        titleStack.VerticalOptions = LayoutOptions.Center;

        teamNameLabel.SetBinding(Label.TextProperty, new Binding("Team.Name", BindingMode.OneWay));
        teamNameLabel.LineBreakMode = LineBreakMode.TailTruncation;
        teamNameLabel.MaxLines = 1;
        teamNameLabel.HorizontalTextAlignment = TextAlignment.Center;
        teamNameLabel.Style = (Style)Resource("Title3Bold");
        titleStack.Children.Add(teamNameLabel);

        messagesLabel.SetBinding(Label.TextProperty, Translate("Messages"));
        messagesLabel.Style = (Style)Resource("FootnoteRegularSecondaryColor");
        messagesLabel.SetAppThemeColor(Label.TextColorProperty, (Color)Resource("TextSecondaryLight"), (Color)Resource("TextSecondaryDark"));
        messagesLabel.HorizontalTextAlignment = TextAlignment.Center;
        titleStack.Children.Add(messagesLabel);

        headerGrid.Children.Add(titleStack);
        headerGrid.Children.Add(backButton);
        rootGrid.Children.Add(headerGrid);

        emptyView.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoMessagesCopy", converter: stringIsNullToIsVisibleConverter));
        Grid.SetRow(emptyView, 1);
        Grid.SetRowSpan(emptyView, 2);
        emptyView.VerticalOptions = LayoutOptions.Center;
        emptyView.Spacing = 10;

        emptyImage.SetBinding(Image.SourceProperty, new Binding("ImageResourceManager.TeamMessages", BindingMode.OneTime));
        emptyImage.HeightRequest = 100;
        emptyImage.Margin = new Thickness(0, 0, 0, -10);
        emptyView.Children.Add(emptyImage);

        noMessagesLabel.SetBinding(Label.TextProperty, Translate("NoMessages"));
        noMessagesLabel.Style = (Style)Resource("Title1Bold");
        noMessagesLabel.SetAppThemeColor(Label.TextColorProperty, (Color)Resource("PrimaryLight"), (Color)Resource("PrimaryDark"));
        noMessagesLabel.HorizontalOptions = LayoutOptions.Fill;
        noMessagesLabel.HorizontalTextAlignment = TextAlignment.Center;
        emptyView.Children.Add(noMessagesLabel);

        noMessagesCopyLabel.SetBinding(Label.TextProperty, new Binding("NoMessagesCopy", BindingMode.OneWay));
        noMessagesCopyLabel.HorizontalOptions = LayoutOptions.Fill;
        noMessagesCopyLabel.HorizontalTextAlignment = TextAlignment.Center;
        emptyView.Children.Add(noMessagesCopyLabel);

        rootGrid.Children.Add(emptyView);

        Grid.SetRow(tabView, 1);
        Grid.SetRowSpan(tabView, 2);
        tabView.SetBinding(DevExpress.Maui.Controls.TabView.ItemsSourceProperty, new Binding("TeamMessageFolderViewItem"));
        tabView.SetValue(DevExpress.Maui.Controls.TabView.SelectedItemIndicatorHeightProperty, 3d);
        tabView.SetAppThemeColor(DevExpress.Maui.Controls.TabView.SelectedItemIndicatorColorProperty, (Color)Resource("PrimaryLight"), (Color)Resource("PrimaryDark"));
        tabView.SetValue(DevExpress.Maui.Controls.TabView.HeaderPanelShadowHeightProperty, 0.5d);
        tabView.SetValue(DevExpress.Maui.Controls.TabView.SwipeEnabledProperty, false);
        tabView.SetValue(DevExpress.Maui.Controls.TabView.IsSelectedItemIndicatorVisibleProperty, true);
        tabView.SetBinding(DevExpress.Maui.Controls.TabView.SelectedItemIndexProperty, new Binding("SelectedTabIndex", BindingMode.TwoWay));
        tabView.SetValue(DevExpress.Maui.Controls.TabView.HeaderPanelItemSpacingProperty, 65d);
        tabView.SetAppThemeColor(DevExpress.Maui.Controls.TabView.HeaderPanelBackgroundColorProperty, (Color)Resource("BackgroundLight"), (Color)Resource("BackgroundDark"));

        var itemHeaderTemplateLoader = new TabHeaderTemplateLoader();
        itemHeaderTemplateLoader._scope0 = nameScope;
        itemHeaderTemplateLoader._scope1 = nameScope;
        itemHeaderTemplateLoader._scope2 = nameScope;
        itemHeaderTemplateLoader._scope3 = nameScope;
        itemHeaderTemplateLoader._scope4 = nameScope;
        itemHeaderTemplateLoader._scope5 = nameScope;
        itemHeaderTemplateLoader._scope6 = nameScope;
        itemHeaderTemplateLoader._scope7 = nameScope;
        itemHeaderTemplateLoader._scope8 = nameScope;
        itemHeaderTemplateLoader._scope9 = nameScope;
        itemHeaderTemplateLoader._scope10 = nameScope;
        itemHeaderTemplateLoader._scope11 = nameScope;
        itemHeaderTemplateLoader._scope12 = nameScope;
        itemHeaderTemplateLoader._scope13 = nameScope;
        itemHeaderTemplateLoader._scope14 = nameScope;
        itemHeaderTemplateLoader._scope15 = nameScope;
        itemHeaderTemplateLoader._scope16 = nameScope;
        itemHeaderTemplateLoader._scope17 = nameScope;
        itemHeaderTemplateLoader._scope18 = nameScope;
        itemHeaderTemplateLoader._scope19 = nameScope;
        itemHeaderTemplateLoader._scope20 = nameScope;
        itemHeaderTemplateLoader._scope21 = nameScope;
        itemHeaderTemplateLoader._scope22 = nameScope;
        itemHeaderTemplateLoader._scope23 = nameScope;
        itemHeaderTemplateLoader._scope24 = nameScope;
        itemHeaderTemplateLoader._scope25 = nameScope;
        itemHeaderTemplateLoader._scope26 = nameScope;
        itemHeaderTemplateLoader._scope27 = nameScope;
        itemHeaderTemplateLoader._scope28 = nameScope;
        itemHeaderTemplateLoader._scope29 = nameScope;
        itemHeaderTemplateLoader._scope30 = nameScope;
        itemHeaderTemplateLoader._scope31 = nameScope;
        itemHeaderTemplateLoader._scope32 = nameScope;
        itemHeaderTemplateLoader._scope33 = nameScope;
        itemHeaderTemplateLoader._scope34 = nameScope;
        itemHeaderTemplateLoader._scope35 = nameScope;
        itemHeaderTemplateLoader._scope36 = nameScope;
        itemHeaderTemplateLoader._scope37 = nameScope;
        itemHeaderTemplateLoader._scope38 = nameScope;
        itemHeaderTemplateLoader._scope39 = nameScope;
        itemHeaderTemplateLoader._scope40 = nameScope;
        itemHeaderTemplateLoader._scope41 = nameScope;
        itemHeaderTemplateLoader._scope42 = nameScope;
        itemHeaderTemplateLoader._scope43 = nameScope;
        itemHeaderTemplateLoader._scope44 = nameScope;
        itemHeaderTemplateLoader._scope45 = nameScope;
        itemHeaderTemplateLoader._scope46 = nameScope;
        itemHeaderTemplateLoader._scope47 = nameScope;
        itemHeaderTemplateLoader._scope48 = nameScope;
        itemHeaderTemplateLoader._scope49 = nameScope;
        itemHeaderTemplateLoader._scope50 = nameScope;
        itemHeaderTemplateLoader._scope51 = nameScope;
        itemHeaderTemplateLoader._scope52 = nameScope;
        itemHeaderTemplateLoader._scope53 = nameScope;
        itemHeaderTemplateLoader._scope54 = nameScope;
        itemHeaderTemplateLoader._scope55 = nameScope;
        itemHeaderTemplateLoader._scope56 = nameScope;
        itemHeaderTemplateLoader._scope57 = nameScope;
        itemHeaderTemplateLoader._scope58 = nameScope;
        itemHeaderTemplateLoader._scope59 = nameScope;
        itemHeaderTemplateLoader._scope60 = nameScope;
        itemHeaderTemplateLoader._scope61 = nameScope;
        itemHeaderTemplateLoader._scope62 = nameScope;
        itemHeaderTemplateLoader._scope63 = nameScope;
        itemHeaderTemplateLoader._scope64 = nameScope;
        itemHeaderTemplateLoader._scope65 = nameScope;
        itemHeaderTemplateLoader._scope66 = nameScope;
        itemHeaderTemplateLoader._scope67 = nameScope;
        itemHeaderTemplateLoader._scope68 = nameScope;
        itemHeaderTemplateLoader._scope69 = nameScope;
        itemHeaderTemplateLoader._scope70 = nameScope;
        itemHeaderTemplateLoader._scope71 = nameScope;
        itemHeaderTemplateLoader._scope72 = nameScope;
        itemHeaderTemplateLoader._scope73 = nameScope;
        itemHeaderTemplateLoader._scope74 = nameScope;
        itemHeaderTemplateLoader._scope75 = nameScope;
        itemHeaderTemplateLoader._scope76 = nameScope;
        itemHeaderTemplateLoader._scope77 = nameScope;
        itemHeaderTemplateLoader._scope78 = nameScope;
        itemHeaderTemplateLoader._scope79 = nameScope;
        itemHeaderTemplateLoader._scope80 = nameScope;
        itemHeaderTemplateLoader._scope81 = nameScope;
        itemHeaderTemplateLoader._scope82 = nameScope;
        itemHeaderTemplateLoader._scope83 = nameScope;
        itemHeaderTemplateLoader._scope84 = nameScope;
        itemHeaderTemplateLoader._scope85 = nameScope;
        itemHeaderTemplateLoader._scope86 = nameScope;
        itemHeaderTemplateLoader._scope87 = nameScope;
        itemHeaderTemplateLoader._scope88 = nameScope;
        itemHeaderTemplateLoader._scope89 = nameScope;
        itemHeaderTemplateLoader._scope90 = nameScope;
        itemHeaderTemplateLoader._scope91 = nameScope;
        itemHeaderTemplateLoader._scope92 = nameScope;
        itemHeaderTemplateLoader._scope93 = nameScope;
        itemHeaderTemplateLoader._scope94 = nameScope;
        itemHeaderTemplateLoader._scope95 = nameScope;
        itemHeaderTemplateLoader._scope96 = nameScope;
        itemHeaderTemplateLoader._scope97 = nameScope;
        itemHeaderTemplateLoader._scope98 = nameScope;
        itemHeaderTemplateLoader._scope99 = nameScope;
        itemHeaderTemplateLoader._scope100 = nameScope;
        itemHeaderTemplateLoader._scope101 = nameScope;
        itemHeaderTemplateLoader._scope102 = nameScope;
        itemHeaderTemplateLoader._scope103 = nameScope;
        itemHeaderTemplateLoader._scope104 = nameScope;
        itemHeaderTemplateLoader._scope105 = nameScope;
        itemHeaderTemplateLoader._scope106 = nameScope;
        itemHeaderTemplateLoader._scope107 = nameScope;
        itemHeaderTemplateLoader.parentValues = new object[] { itemHeaderTemplate, tabView, rootGrid, this };
        itemHeaderTemplateLoader.root = this;
        itemHeaderTemplate.LoadTemplate = itemHeaderTemplateLoader.LoadDataTemplate;
        tabView.SetValue(DevExpress.Maui.Controls.TabView.ItemHeaderTemplateProperty, itemHeaderTemplate);

        var itemTemplateLoader = new TabItemTemplateLoader();
        itemTemplateLoader._scope0 = nameScope;
        itemTemplateLoader._scope1 = nameScope;
        itemTemplateLoader._scope2 = nameScope;
        itemTemplateLoader._scope3 = nameScope;
        itemTemplateLoader._scope4 = nameScope;
        itemTemplateLoader._scope5 = nameScope;
        itemTemplateLoader._scope6 = nameScope;
        itemTemplateLoader._scope7 = nameScope;
        itemTemplateLoader._scope8 = nameScope;
        itemTemplateLoader._scope9 = nameScope;
        itemTemplateLoader._scope10 = nameScope;
        itemTemplateLoader._scope11 = nameScope;
        itemTemplateLoader._scope12 = nameScope;
        itemTemplateLoader._scope13 = nameScope;
        itemTemplateLoader._scope14 = nameScope;
        itemTemplateLoader._scope15 = nameScope;
        itemTemplateLoader._scope16 = nameScope;
        itemTemplateLoader._scope17 = nameScope;
        itemTemplateLoader._scope18 = nameScope;
        itemTemplateLoader._scope19 = nameScope;
        itemTemplateLoader._scope20 = nameScope;
        itemTemplateLoader._scope21 = nameScope;
        itemTemplateLoader._scope22 = nameScope;
        itemTemplateLoader._scope23 = nameScope;
        itemTemplateLoader._scope24 = nameScope;
        itemTemplateLoader._scope25 = nameScope;
        itemTemplateLoader._scope26 = nameScope;
        itemTemplateLoader._scope27 = nameScope;
        itemTemplateLoader._scope28 = nameScope;
        itemTemplateLoader._scope29 = nameScope;
        itemTemplateLoader._scope30 = nameScope;
        itemTemplateLoader._scope31 = nameScope;
        itemTemplateLoader._scope32 = nameScope;
        itemTemplateLoader._scope33 = nameScope;
        itemTemplateLoader._scope34 = nameScope;
        itemTemplateLoader._scope35 = nameScope;
        itemTemplateLoader._scope36 = nameScope;
        itemTemplateLoader._scope37 = nameScope;
        itemTemplateLoader._scope38 = nameScope;
        itemTemplateLoader._scope39 = nameScope;
        itemTemplateLoader._scope40 = nameScope;
        itemTemplateLoader._scope41 = nameScope;
        itemTemplateLoader._scope42 = nameScope;
        itemTemplateLoader._scope43 = nameScope;
        itemTemplateLoader._scope44 = nameScope;
        itemTemplateLoader._scope45 = nameScope;
        itemTemplateLoader._scope46 = nameScope;
        itemTemplateLoader._scope47 = nameScope;
        itemTemplateLoader._scope48 = nameScope;
        itemTemplateLoader._scope49 = nameScope;
        itemTemplateLoader._scope50 = nameScope;
        itemTemplateLoader._scope51 = nameScope;
        itemTemplateLoader._scope52 = nameScope;
        itemTemplateLoader._scope53 = nameScope;
        itemTemplateLoader._scope54 = nameScope;
        itemTemplateLoader._scope55 = nameScope;
        itemTemplateLoader._scope56 = nameScope;
        itemTemplateLoader._scope57 = nameScope;
        itemTemplateLoader._scope58 = nameScope;
        itemTemplateLoader._scope59 = nameScope;
        itemTemplateLoader._scope60 = nameScope;
        itemTemplateLoader._scope61 = nameScope;
        itemTemplateLoader._scope62 = nameScope;
        itemTemplateLoader._scope63 = nameScope;
        itemTemplateLoader._scope64 = nameScope;
        itemTemplateLoader._scope65 = nameScope;
        itemTemplateLoader._scope66 = nameScope;
        itemTemplateLoader._scope67 = nameScope;
        itemTemplateLoader._scope68 = nameScope;
        itemTemplateLoader._scope69 = nameScope;
        itemTemplateLoader._scope70 = nameScope;
        itemTemplateLoader._scope71 = nameScope;
        itemTemplateLoader._scope72 = nameScope;
        itemTemplateLoader._scope73 = nameScope;
        itemTemplateLoader._scope74 = nameScope;
        itemTemplateLoader._scope75 = nameScope;
        itemTemplateLoader._scope76 = nameScope;
        itemTemplateLoader._scope77 = nameScope;
        itemTemplateLoader._scope78 = nameScope;
        itemTemplateLoader._scope79 = nameScope;
        itemTemplateLoader._scope80 = nameScope;
        itemTemplateLoader._scope81 = nameScope;
        itemTemplateLoader._scope82 = nameScope;
        itemTemplateLoader._scope83 = nameScope;
        itemTemplateLoader._scope84 = nameScope;
        itemTemplateLoader._scope85 = nameScope;
        itemTemplateLoader._scope86 = nameScope;
        itemTemplateLoader._scope87 = nameScope;
        itemTemplateLoader._scope88 = nameScope;
        itemTemplateLoader._scope89 = nameScope;
        itemTemplateLoader._scope90 = nameScope;
        itemTemplateLoader._scope91 = nameScope;
        itemTemplateLoader._scope92 = nameScope;
        itemTemplateLoader._scope93 = nameScope;
        itemTemplateLoader._scope94 = nameScope;
        itemTemplateLoader._scope95 = nameScope;
        itemTemplateLoader._scope96 = nameScope;
        itemTemplateLoader._scope97 = nameScope;
        itemTemplateLoader._scope98 = nameScope;
        itemTemplateLoader._scope99 = nameScope;
        itemTemplateLoader._scope100 = nameScope;
        itemTemplateLoader._scope101 = nameScope;
        itemTemplateLoader._scope102 = nameScope;
        itemTemplateLoader._scope103 = nameScope;
        itemTemplateLoader._scope104 = nameScope;
        itemTemplateLoader._scope105 = nameScope;
        itemTemplateLoader._scope106 = nameScope;
        itemTemplateLoader._scope107 = nameScope;
        itemTemplateLoader.parentValues = new object[] { itemTemplate, tabView, rootGrid, this };
        itemTemplateLoader.root = this;
        itemTemplate.LoadTemplate = itemTemplateLoader.LoadDataTemplate;
        tabView.SetValue(DevExpress.Maui.Controls.TabView.ItemTemplateProperty, itemTemplate);

        rootGrid.Children.Add(tabView);

        Grid.SetRow(tabBar, 3);
        tabBar.Margin = new Thickness(-16, 4, -16, -40);
        tabBar.SetBinding(BindableObject.BindingContextProperty, new Binding("TabBarItems", BindingMode.OneWay));
        rootGrid.Children.Add(tabBar);

        Content = rootGrid;
    }
}
