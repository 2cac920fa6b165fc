using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.Messaging;
using Mopups.Pages;
using Mopups.Services;
using Newtonsoft.Json;
using LORRELIX.SolviTroSDK.Models;
using LORRELIX.SolviTroSDK.ViewModels;
using LanvaNix.Services;
using LanvaNix.Services.AnalyticsService;
#if ANDROID
using Microsoft.Maui.Platform;
#endif
namespace LORRELIX.SolviTroSDK.MainUI.Views;

public partial class PreferenceCenterPage : PopupPage
{
    private readonly PreferenceCenterViewModel pcvm;

    public PreferenceCenterPage(PreferenceCenterViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = pcvm = viewModel;

        PCView.PropertyChanged += (s,e) =>
        {
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
                SetStatusBarColor(PCView.BackgroundColor);
        };
    }

    protected override void OnAppearing()
    {            
        base.OnAppearing();
        SetStatusBarColor(PCView.BackgroundColor);
        WeakReferenceMessenger.Default.Send(new TabsPanelVisibilityChangedMessage(false));
        Analytics.SetCurrentUiComponent(GetType().Name, JsonConvert.SerializeObject(new Dictionary<string, object> { { nameof(pcvm.ShowCookieSetting), pcvm.ShowCookieSetting } }), true);
    }

    protected override void OnDisappearing()
    {
        WeakReferenceMessenger.Default.Send(new TabsPanelVisibilityChangedMessage(true));
        Analytics.SetCurrentUiComponent(null);
        base.OnDisappearing();
    }

    public void Switch_Toggled(object? sender, ToggledEventArgs e)
    {
    }
    
    public void SetStatusBarColor(Color color)
    {
#if ANDROID
        Platform.CurrentActivity.Window.SetStatusBarColor(color.ToPlatform());
#endif
    }

    public void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        pcvm.AcceptAllCookies(true);
    }
    
    public void TapGestureRecognizer_Tapped_1(object sender, TappedEventArgs e)
    {
        pcvm.RejectAllCookies(true);
    }

    public void SubToggle_Toggled(object? sender, ToggledEventArgs e)
    {
    }

    public void Switch_Loaded(object? sender, EventArgs e)
    {
        if (sender is Switch { Parent.Parent: { } parent } Switch)
        {
            double w;
            double h;
            w = h = ((VisualElement)parent).Height;
            Switch.WidthRequest = w;
            Switch.HeightRequest = h;
            Switch.Scale = h / 30;
        }
    }

    public async void OnSubGroupTapped(object? oSender, TappedEventArgs oE)
    {
        if(oSender == null) return;
        if((oSender as StackLayout).BindingContext is not Group oSelectedGroup) return;
		
        await pcvm.ChangeSubGroupsVisibilityCommand.ExecuteAsync(oSelectedGroup);        
    }

    public async void PurposeClicked(object sender, EventArgs e)
    {
        if((sender as StackLayout).BindingContext is not Group group) return;		
		await MopupService.Instance.PushAsync(new OTPurposeDescriptionPopupPage(pcvm, group));
    }

    public async void VendorClicked(object sender, EventArgs e)
    {
        Analytics.SetCurrentUiComponent(nameof(OTVendorsPage));
        await Navigation.PushModalAsync(new OTVendorsPage(pcvm));
    }

    private T? FindResource<T>(string key) where T : class
    {
        if (Resources.TryGetValue(key, out var value) || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
            return value as T;
        return null;
    }

    private DataTemplate CreatePurposeItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var stringToColor = FindResource<IValueConverter>("StringToColorConverter");
            var stringToTextAlignment = FindResource<IValueConverter>("StringToTextAlignmentConverter");
            var boolNegation = FindResource<IValueConverter>("BoolNegationConverter");
            var switchStyle = FindResource<Style>("switchStyle");

            var purposeItem = new StackLayout { Padding = new Thickness(3) };
            var purposeTap = new TapGestureRecognizer();
            purposeTap.Tapped += PurposeClicked;
            purposeItem.GestureRecognizers.Add(purposeTap);

            var lineBreak = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 0.6,
                Margin = new Thickness(0, 3)
            };
            lineBreak.SetBinding(BoxView.ColorProperty, new Binding("BindingContext.PCData.LineBreakColor", converter: stringToColor, source: PCView));
            purposeItem.Children.Add(lineBreak);

            var itemGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                ColumnSpacing = 0
            };
            var firstColumn = new ColumnDefinition();
            firstColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("GridFirstHalf"));
            itemGrid.ColumnDefinitions.Add(firstColumn);
            var secondColumn = new ColumnDefinition();
            secondColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("GridSecondHalf"));
            itemGrid.ColumnDefinitions.Add(secondColumn);

            var titleStack = new StackLayout { HorizontalOptions = LayoutOptions.StartAndExpand };
            Grid.SetColumn(titleStack, 0);

            var groupName = new Label { FontAttributes = FontAttributes.Bold };
            groupName.SetBinding(Label.TextProperty, new Binding("GroupNameMobile"));
            groupName.SetBinding(Label.TextColorProperty, new Binding("BindingContext.PCData.PurposeListItemTitleTextColor", converter: stringToColor, source: PCView));
            groupName.SetBinding(Label.FontSizeProperty, new Binding("BindingContext.PCData.PurposeListItemTitleFontSize", source: PCView));
            titleStack.Children.Add(groupName);

            var vendorsCount = new Label();
            vendorsCount.SetBinding(Label.TextProperty, new Binding("VendorsCount"));
            vendorsCount.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowVendorCount"));
            vendorsCount.SetBinding(Label.TextColorProperty, new Binding("BindingContext.PCData.DescriptionTextColor", converter: stringToColor, source: PCView));
            vendorsCount.SetBinding(Label.FontSizeProperty, new Binding("BindingContext.PCData.DescriptionFontSize", source: PCView));
            vendorsCount.SetBinding(Label.HorizontalTextAlignmentProperty, new Binding("BindingContext.PCData.DescriptionTextAlign", converter: stringToTextAlignment, source: PCView));
            titleStack.Children.Add(vendorsCount);
            itemGrid.Children.Add(titleStack);

            var controlsStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetColumn(controlsStack, 1);

            var alwaysActiveLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                LineBreakMode = LineBreakMode.WordWrap
            };
            alwaysActiveLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.PCData.PurposeListItemAlwaysActiveLabelText", source: PCView));
            alwaysActiveLabel.SetBinding(Label.TextColorProperty, new Binding("BindingContext.PCData.PurposeListItemAlwaysActiveLabelColor", converter: stringToColor, source: PCView));
            alwaysActiveLabel.SetBinding(Label.FontSizeProperty, new Binding("BindingContext.PCData.PurposeListItemAlwaysActiveLabelFontSize", source: PCView));
            alwaysActiveLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowAlwaysActiveLabel"));
            controlsStack.Children.Add(alwaysActiveLabel);

            var toggleGrid = new Grid();
            var groupSwitch = new Switch
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Style = switchStyle
            };
            groupSwitch.SetBinding(Switch.IsToggledProperty, new Binding("UiControlState"));
            groupSwitch.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsReadOnly", converter: boolNegation));
            groupSwitch.Loaded += Switch_Loaded;
            groupSwitch.Toggled += Switch_Toggled;
            toggleGrid.Children.Add(groupSwitch);

            var toggleOverlay = new StackLayout { BackgroundColor = Colors.Transparent };
            Grid.SetRow(toggleOverlay, 0);
            Grid.SetColumn(toggleOverlay, 0);
            var toggleTap = new TapGestureRecognizer();
            toggleTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ToggleCommand", source: PCView));
            toggleTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            toggleOverlay.GestureRecognizers.Add(toggleTap);
            toggleGrid.Children.Add(toggleOverlay);
            controlsStack.Children.Add(toggleGrid);

            var chevron = new Image
            {
                WidthRequest = 24,
                HeightRequest = 24,
                HorizontalOptions = LayoutOptions.End
            };
            chevron.SetBinding(Image.SourceProperty, new Binding("ChevronRight", BindingMode.OneTime, source: ImageResourceManager.Instance));
            var chevronTint = new IconTintColorBehavior();
            chevronTint.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("BindingContext.PCData.GeneralVendorListTextColor", converter: stringToColor, source: PCView));
            chevron.Behaviors.Add(chevronTint);
            controlsStack.Children.Add(chevron);

            itemGrid.Children.Add(controlsStack);
            purposeItem.Children.Add(itemGrid);
            return purposeItem;
        });
    }
}
