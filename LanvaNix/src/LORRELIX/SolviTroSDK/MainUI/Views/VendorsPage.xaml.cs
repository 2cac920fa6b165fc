/*
 * Builds a vendor-list popup entirely in code: a nav bar, a two-button vendor-type menu, a search
 * bar with filter icon, an allow-all switch and a vendor CollectionView, stacked in the rows of
 * one grid. Text, visibility and string colors bind to the page's BindingContext through a color
 * converter. Every event handler forwards to a command on a VendorsPageViewModel and does nothing
 * when the context is another type.
 */
using CommunityToolkit.Maui.Behaviors;
using Mopups.Pages;
using LORRELIX.SolviTroSDK.Helpers;
using LanvaNix.Services;
using LanvaNix.Controls.CustomViews;
using LanvaNix.ViewModels;
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LORRELIX.SolviTroSDK.MainUI.Views
{
    public partial class VendorsPage : PopupPage
    {
        /// <summary>
        /// Holds the page itself; bindings whose path starts with BindingContext use it as source,
        /// so they read the page's view model whatever element they sit on.
        /// </summary>
        private VendorsPage VendorsView;
        private SearchBar searchBar;

        public VendorsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both attributes tell the compiler these fields are assigned here, satisfying nullability
        /// checks for the constructor.
        /// </summary>
        [MemberNotNull(nameof(VendorsView))]
        [MemberNotNull(nameof(searchBar))]
        private void InitializeComponent()
        {
            var stringToTextAlignmentConverter = new StringToTextAlignmentConverter();
            var stringToColorConverter = new StringToColorConverter();

            VendorsView = this;
            Resources = new ResourceDictionary
            {
                { "StringToTextAlignmentConverter", stringToTextAlignmentConverter },
                { "StringToColorConverter", stringToColorConverter }
            };

            CloseWhenBackgroundIsClicked = false;
            HasKeyboardOffset = false;
            SetBinding(BackgroundColorProperty, new Binding("VendorsData.BackgroundColor", converter: stringToColorConverter));
            HasSystemPadding = false;

            var mainGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(new GridLength(65)),
                    new RowDefinition(new GridLength(55)),
                    new RowDefinition(GridLength.Star)
                },
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = DeviceInfo.Platform == DevicePlatform.iOS
                    ? new Thickness(8, 0, 8, 0)
                    : DeviceInfo.Platform == DevicePlatform.Android
                        ? new Thickness(8, 20, 8, 20)
                        : default
            };
            mainGrid.SetBinding(BackgroundColorProperty, new Binding("VendorsData.BackgroundColor", converter: stringToColorConverter));

            // Navigation bar
            var navBar = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 6)
            };
            Grid.SetRow(navBar, 0);
            navBar.SetBinding(IsVisibleProperty, new Binding("VendorsData.ShowNavBar"));

            var backImage = new Image
            {
                WidthRequest = 22,
                HeightRequest = 22,
                HorizontalOptions = LayoutOptions.Start
            };
            backImage.SetBinding(Image.SourceProperty, new Binding("ChevronLeft", BindingMode.OneTime, source: ImageResourceManager.Instance));
            var backTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            backTap.Tapped += BackTapped;
            backImage.GestureRecognizers.Add(backTap);
            var backTint = new IconTintColorBehavior();
            backTint.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("BindingContext.VendorsData.DescriptionTextColor", converter: stringToColorConverter, source: VendorsView));
            backImage.Behaviors.Add(backTint);
            navBar.Children.Add(backImage);

            var titleLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("VendorsData.VendorListPageHeaderTitle"));
            titleLabel.SetBinding(Label.TextColorProperty, new Binding("VendorsData.ListItemTitleTextColor", converter: stringToColorConverter));
            navBar.Children.Add(titleLabel);
            mainGrid.Children.Add(navBar);

            // Vendor type menu
            var vendorsTypeFrame = new Frame
            {
                HasShadow = false,
                BackgroundColor = Color.FromRgb(230, 230, 230),
                CornerRadius = 10,
                Padding = new Thickness(0)
            };
            Grid.SetRow(vendorsTypeFrame, 1);
            vendorsTypeFrame.SetBinding(IsVisibleProperty, new Binding("VendorsData.ShowVendorsTypeMenu"));

            var vendorsTypeGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Star)
                }
            };

            var iabVendorsButton = new Button
            {
                CornerRadius = 10,
                FontAttributes = FontAttributes.Bold,
                TextTransform = TextTransform.None,
                FontSize = 16,
                CommandParameter = ViewModels.VendorsViewModel.iabVendorsType,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(iabVendorsButton, 0);
            iabVendorsButton.SetBinding(Button.TextProperty, new Binding("VendorsData.IabVendorsText"));
            iabVendorsButton.Clicked += VendorListTapped;
            iabVendorsButton.SetBinding(BackgroundProperty, new Binding("BackgroundColorIabVendorsButton", converter: stringToColorConverter));
            iabVendorsButton.SetBinding(Button.TextColorProperty, new Binding("TextColorIabVendorsButton", converter: stringToColorConverter));
            vendorsTypeGrid.Children.Add(iabVendorsButton);

            var googleVendorsButton = new Button
            {
                CornerRadius = 10,
                FontAttributes = FontAttributes.Bold,
                TextTransform = TextTransform.None,
                FontSize = 16,
                CommandParameter = ViewModels.VendorsViewModel.googleVendorsType,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(googleVendorsButton, 1);
            googleVendorsButton.SetBinding(Button.TextProperty, new Binding("VendorsData.GoogleVendorsText"));
            googleVendorsButton.Clicked += VendorListTapped;
            googleVendorsButton.SetBinding(BackgroundProperty, new Binding("BackgroundColorGoogleVendorsButton", converter: stringToColorConverter));
            googleVendorsButton.SetBinding(Button.TextColorProperty, new Binding("TextColorGoogleVendorsButton", converter: stringToColorConverter));
            vendorsTypeGrid.Children.Add(googleVendorsButton);

            vendorsTypeFrame.Content = vendorsTypeGrid;
            mainGrid.Children.Add(vendorsTypeFrame);

            // Search and filter
            var searchGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Margin = new Thickness(0, 6),
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(0.9, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.1, GridUnitType.Star))
                }
            };
            Grid.SetRow(searchGrid, 2);

            searchBar = new SearchBar
            {
                TextTransform = TextTransform.Lowercase
            };
            Grid.SetColumn(searchBar, 0);
            searchBar.SetBinding(SearchBar.PlaceholderProperty, new Binding("VendorsData.SearchBarPlaceholderText"));
            searchBar.TextChanged += SearchBarTextChanged;
            searchBar.SetBinding(SearchBar.TextColorProperty, new Binding("VendorsData.DescriptionTextColor", converter: stringToColorConverter));
            searchBar.SetBinding(SearchBar.PlaceholderColorProperty, new Binding("VendorsData.DescriptionTextColor", converter: stringToColorConverter));
            searchBar.SetBinding(BackgroundColorProperty, new Binding("VendorsData.BackgroundColor", converter: stringToColorConverter));
            searchBar.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(SearchBar));
            searchBar.SetValue(
                Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.SearchBar.SearchBarStyleProperty,
                Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.UISearchBarStyle.Minimal);
            searchGrid.Children.Add(searchBar);

            var filterImage = new Image
            {
                Source = ImageSource.FromFile("filter_icon.png"),
                WidthRequest = 36,
                HeightRequest = 36,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetColumn(filterImage, 1);
            filterImage.SetBinding(IsVisibleProperty, new Binding("ShowFilterButton"));
            var filterTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            filterTap.Tapped += SdkFiltersTapped;
            filterImage.GestureRecognizers.Add(filterTap);
            var filterTint = new IconTintColorBehavior();
            filterTint.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("BindingContext.FilterIconColor", converter: stringToColorConverter, source: VendorsView));
            filterImage.Behaviors.Add(filterTint);
            searchGrid.Children.Add(filterImage);
            mainGrid.Children.Add(searchGrid);

            // Allow all
            var allowAllGrid = new Grid
            {
                Margin = new Thickness(0, 6),
                Padding = new Thickness(0),
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(0.8, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star))
                },
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(40))
                }
            };
            Grid.SetRow(allowAllGrid, 3);

            var allowAllLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Padding = new Thickness(0, 6, 0, 0)
            };
            Grid.SetColumn(allowAllLabel, 0);
            Grid.SetRow(allowAllLabel, 0);
            allowAllLabel.SetBinding(Label.TextProperty, new Binding("VendorsData.VendorListAllowAllConsentText"));
            allowAllLabel.SetBinding(Label.TextColorProperty, new Binding("VendorsData.ListItemTitleTextColor", converter: stringToColorConverter));
            allowAllGrid.Children.Add(allowAllLabel);

            var allowAllToggleGrid = new Grid();
            Grid.SetColumn(allowAllToggleGrid, 1);
            Grid.SetRow(allowAllToggleGrid, 0);

            var allowAllSwitch = new Microsoft.Maui.Controls.Switch
            {
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 32, 0),
                VerticalOptions = LayoutOptions.Center,
                ThumbColor = Colors.White
            };
            allowAllSwitch.SetBinding(Microsoft.Maui.Controls.Switch.IsToggledProperty, new Binding("VendorsData.IsAllSelected"));
            allowAllSwitch.Loaded += Switch_Loaded;
            allowAllSwitch.Toggled += Switch_Toggled;
            allowAllSwitch.SetBinding(Microsoft.Maui.Controls.Switch.OnColorProperty, new Binding("VendorsData.ToggleActiveColor", converter: stringToColorConverter));
            allowAllToggleGrid.Children.Add(allowAllSwitch);

            var allowAllTapArea = new StackLayout
            {
                BackgroundColor = Colors.Transparent
            };
            var allowAllTap = new TapGestureRecognizer();
            allowAllTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AllowAllToggleCommand", source: VendorsView));
            allowAllTapArea.GestureRecognizers.Add(allowAllTap);
            allowAllToggleGrid.Children.Add(allowAllTapArea);

            allowAllGrid.Children.Add(allowAllToggleGrid);
            mainGrid.Children.Add(allowAllGrid);

            // Vendor list
            var vendorsList = new CollectionView();
            Grid.SetRow(vendorsList, 4);
            vendorsList.SetBinding(BackgroundColorProperty, new Binding("VendorsData.BackgroundColor", converter: stringToColorConverter));
            vendorsList.SetBinding(ItemsView.ItemsSourceProperty, new Binding("VendorsData.FilteredVendorsList"));
            vendorsList.ItemTemplate = new DataTemplate(new VendorItemTemplate { root = this }.LoadDataTemplate);
            mainGrid.Children.Add(vendorsList);

            Content = mainGrid;
        }

        private void Switch_Loaded(object sender, EventArgs e)
        {
            if (((Microsoft.Maui.Controls.Switch)sender).BindingContext is VendorsPageViewModel VLVM)
                ((Microsoft.Maui.Controls.Switch)sender).IsToggled = VLVM.IsAllSelected;
        }

        /// <summary>
        /// Toggled also fires when the binding pushes a new value; comparing against IsAllSelected
        /// runs the command only for a real change.
        /// </summary>
        public void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            if (((Microsoft.Maui.Controls.Switch)sender).BindingContext is VendorsPageViewModel VLVM && e.Value != VLVM.IsAllSelected)
                VLVM.AllowAllCommand.Execute(null);
        }

        public void SearchBarTextChanged(object sender, TextChangedEventArgs e)
        {
            // The command receives a (new, old) text tuple.
            if (BindingContext is VendorsPageViewModel VLVM) VLVM.SearchTextChangedCommand?.Execute((e.NewTextValue, e.OldTextValue));
        }
        public void SdkFiltersTapped(object sender, EventArgs e)
        {
            if (BindingContext is VendorsPageViewModel VLVM) VLVM.ShowSdkFiltersPopupCommand.Execute(null);
        }

        public void VendorListTapped(object sender, EventArgs e)
        {
            // Each type button's CommandParameter tells the command which vendor type was chosen.
            if (BindingContext is VendorsPageViewModel VLVM && sender is Button VLBtn) VLVM.VendorsItemCommand?.Execute(VLBtn.CommandParameter);
        }

        public void BackTapped(object sender, EventArgs e)
        {
            if (BindingContext is VendorsPageViewModel VLVM) VLVM.BackCommand.Execute(null);
        }

        /// <summary>
        /// Opens the tapped row's vendor. Only IAB vendors have details (purposes, retention); a
        /// Google vendor's row only carries its toggle.
        /// </summary>
        public async void VendorTapped(object sender, EventArgs e)
        {
            // Taps on Google vendors, or on items whose context is not a VendorModel, do nothing.
            if (((BindableObject)sender).BindingContext is Models.VendorModel { IsGoogleVendor: false } vendor)
                await Mopups.Services.MopupService.Instance.PushAsync(new VendorDetailsPage(new ViewModels.VendorDetailsViewModel(MAUI_With_UI.SolviTroSDK.Helpers.TELDANIXHelper.DataForVendorList, vendor)));
        }

    }
}
