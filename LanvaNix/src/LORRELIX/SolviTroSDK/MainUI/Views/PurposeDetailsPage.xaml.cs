/*
 * Builds a popup in code that shows the current purpose, bound through PDData paths on the shared
 * PrivacySettingsViewModel. InitializeComponent lays out a back button row, a header with consent
 * and legitimate-interest switches or an always-active label, and a scrolling details area. The
 * details area holds a description, a legal link, the requested purposes and the link labels. The
 * top and bottom link stacks bind ShowPolicyLinkAtTop with opposite sense, so the links show in
 * only one place. Transparent tap areas layered over the switches run the view model's toggle
 * commands with the current purpose.
 */
using Mopups.Pages;
using Mopups.Interfaces;
using LanvaNix.Helpers;
using LanvaNix.Services;
using LORRELIX.SolviTroSDK.Models;
using LORRELIX.SolviTroSDK.ViewModels;
using LORRELIX.SolviTroSDK.Helpers;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Layouts;

namespace LORRELIX.SolviTroSDK.MainUI.Views;

[ExcludeFromCodeCoverage]

public partial class PurposeDetailsPage : PopupPage
{
    private PurposeDetailsPage PDView;
    private Label PurposeCategoryName;
    private Label PurposeConsentName;
    private Label PurposeConsentAlwaysActiveLabel;
    private Label LegitimateInterestLabel;

    #region Constructor
    public PurposeDetailsPage( OTVendorListPageData pageData )
    {
        InitializeComponent( );
        // Bindings created without a source resolve against this context, which child views
        // inherit, so they take values once it is assigned here.
        BindingContext = PrivacySettingsViewModel.GetInstance();
        if ( !pageData.IsPCShown )
        {
            //must have shown from Bypass
            Shell.SetNavBarIsVisible( this, false );
        }
        PDView.Resources = new ResourceDictionary()
        {
            { "StringToTextAlignmentConverter", new StringToTextAlignmentConverter() },
            { "BoolNegationConverter", new BoolNegationConverter() },
            { "StringToColorConverter", new StringToColorConverter() },
        };

        this.CloseWhenBackgroundIsClicked = false;
    }
    #endregion

    #region Layout
    private void InitializeComponent( )
    {
        var stringToTextAlignmentConverter = new StringToTextAlignmentConverter();
        var boolNegationConverter = new BoolNegationConverter();
        var stringToColorConverter = new StringToColorConverter();

        PDView = this;
        Resources = new ResourceDictionary()
        {
            { "StringToTextAlignmentConverter", stringToTextAlignmentConverter },
            { "BoolNegationConverter", boolNegationConverter },
            { "StringToColorConverter", stringToColorConverter },
        };
        CloseWhenBackgroundIsClicked = false;
        SetBinding( BackgroundColorProperty, new Binding( "PDData.BackgroundColor" ) );
        HasSystemPadding = false;

        var switchStyle = (Style)Application.Current.Resources["switchStyle"];

        var rootGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition( new GridLength( 30 ) ),
                new RowDefinition( GridLength.Auto ),
                new RowDefinition( GridLength.Star ),
            },
            Padding = DeviceInfo.Platform == DevicePlatform.iOS
                ? new Thickness( 8, 0, 8, 0 )
                : DeviceInfo.Platform == DevicePlatform.Android
                    ? new Thickness( 8, 20, 8, 20 )
                    : new Thickness(),
        };
        rootGrid.SetBinding( BackgroundColorProperty, new Binding( "PDData.BackgroundColor", converter: stringToColorConverter ) );

        // Back button
        var backImage = new Image
        {
            WidthRequest = 22,
            HeightRequest = 22,
            HorizontalOptions = LayoutOptions.Start,
        };
        backImage.SetBinding( Image.SourceProperty, new Binding( "ChevronLeft", BindingMode.OneTime, source: ImageResourceManager.Instance ) );
        Grid.SetColumn( backImage, 0 );
        var backTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        backTap.Tapped += BackTapped;
        backImage.GestureRecognizers.Add( backTap );
        var backTint = new IconTintColorBehavior();
        backTint.SetBinding( IconTintColorBehavior.TintColorProperty, new Binding( "BindingContext.PDData.DescriptionTextColor", converter: stringToColorConverter, source: this ) );
        backImage.Behaviors.Add( backTint );
        rootGrid.Children.Add( backImage );

        // Header
        var headerStack = new StackLayout { Padding = new Thickness( 8, 0 ) };
        Grid.SetRow( headerStack, 1 );

        var categoryStack = new StackLayout { VerticalOptions = LayoutOptions.StartAndExpand };
        categoryStack.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.ParentShowSubgroup" ) );

        PurposeCategoryName = new Label { FontAttributes = FontAttributes.Bold };
        PurposeCategoryName.SetBinding( Label.TextProperty, new Binding( "PDData.CurrentPurpose.GroupNameMobile" ) );
        PurposeCategoryName.SetBinding( Label.TextColorProperty, new Binding( "PDData.PurposeListItemTitleTextColor", converter: stringToColorConverter ) );
        PurposeCategoryName.SetBinding( Label.HorizontalTextAlignmentProperty, new Binding( "PDData.TitleTextAlign", converter: stringToTextAlignmentConverter ) );
        PurposeCategoryName.SetBinding( Label.FontSizeProperty, new Binding( "PDData.TitleFontSize" ) );
        PurposeCategoryName.SetBinding( MarginProperty, new Binding( "PDData.CurrentPurpose.MarginBottomParentP" ) );
        categoryStack.Children.Add( PurposeCategoryName );
        headerStack.Children.Add( categoryStack );

        // Consent row
        var consentGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition( new GridLength( 0.7, GridUnitType.Star ) ),
                new ColumnDefinition( new GridLength( 0.3, GridUnitType.Star ) ),
            },
            RowDefinitions = { new RowDefinition( GridLength.Auto ) },
        };

        PurposeConsentName = new Label
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
        };
        Grid.SetColumn( PurposeConsentName, 0 );
        PurposeConsentName.SetBinding( Label.TextProperty, new Binding( "PDData.PurposeListItemConsentText" ) );
        PurposeConsentName.SetBinding( Label.FontSizeProperty, new Binding( "PDData.PurposeListItemTitleFontSize" ) );
        PurposeConsentName.SetBinding( Label.TextColorProperty, new Binding( "PDData.DescriptionTextColor", converter: stringToColorConverter ) );
        PurposeConsentName.SetBinding( Label.HorizontalTextAlignmentProperty, new Binding( "PDData.DescriptionTextAlign", converter: stringToTextAlignmentConverter ) );
        consentGrid.Children.Add( PurposeConsentName );

        var consentToggleStack = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand };
        Grid.SetColumn( consentToggleStack, 1 );

        var consentSwitchGrid = new Grid();
        consentSwitchGrid.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.ShowConsentLabel" ) );

        var consentSwitch = new Switch
        {
            ThumbColor = Colors.White,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Style = switchStyle,
        };
        consentSwitch.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.IsReadOnly", converter: boolNegationConverter ) );
        consentSwitch.SetBinding( Switch.IsToggledProperty, new Binding( "PDData.CurrentPurpose.UiControlState" ) );
        consentSwitch.SetBinding( Switch.OnColorProperty, new Binding( "BindingContext.PDData.ToggleActiveColor", converter: stringToColorConverter, source: this ) );
        consentSwitch.SizeChanged += Switch_Loaded;
        consentSwitch.Toggled += Switch_Toggled;
        consentSwitchGrid.Children.Add( consentSwitch );

        var consentTapArea = new StackLayout { BackgroundColor = Colors.Transparent };
        Grid.SetRow( consentTapArea, 0 );
        Grid.SetColumn( consentTapArea, 0 );
        var consentTap = new TapGestureRecognizer();
        consentTap.SetBinding( TapGestureRecognizer.CommandProperty, new Binding( "ToggleCommand" ) );
        consentTap.SetBinding( TapGestureRecognizer.CommandParameterProperty, new Binding( "PDData.CurrentPurpose" ) );
        consentTapArea.GestureRecognizers.Add( consentTap );
        consentSwitchGrid.Children.Add( consentTapArea );
        consentToggleStack.Children.Add( consentSwitchGrid );

        PurposeConsentAlwaysActiveLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.End,
            HorizontalOptions = LayoutOptions.EndAndExpand,
        };
        PurposeConsentAlwaysActiveLabel.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.IsReadOnly" ) );
        PurposeConsentAlwaysActiveLabel.SetBinding( Label.TextProperty, new Binding( "PDData.PurposeListItemAlwaysActiveLabelText" ) );
        PurposeConsentAlwaysActiveLabel.SetBinding( Label.FontSizeProperty, new Binding( "PDData.PurposeListItemAlwaysActiveLabelFontSize" ) );
        PurposeConsentAlwaysActiveLabel.SetBinding( Label.TextColorProperty, new Binding( "PDData.PurposeListItemAlwaysActiveLabelColor", converter: stringToColorConverter ) );
        consentToggleStack.Children.Add( PurposeConsentAlwaysActiveLabel );
        consentGrid.Children.Add( consentToggleStack );
        headerStack.Children.Add( consentGrid );

        // Legitimate interest row
        var legitInterestGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition( new GridLength( 0.7, GridUnitType.Star ) ),
                new ColumnDefinition( new GridLength( 0.3, GridUnitType.Star ) ),
            },
            RowDefinitions = { new RowDefinition( GridLength.Auto ) },
        };
        legitInterestGrid.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.ShowLegIntToggle" ) );

        LegitimateInterestLabel = new Label
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
        };
        Grid.SetColumn( LegitimateInterestLabel, 0 );
        LegitimateInterestLabel.SetBinding( Label.TextProperty, new Binding( "PDData.PurposeListItemLegitInterestText" ) );
        LegitimateInterestLabel.SetBinding( Label.FontSizeProperty, new Binding( "PDData.PurposeListItemTitleFontSize" ) );
        LegitimateInterestLabel.SetBinding( Label.TextColorProperty, new Binding( "PDData.DescriptionTextColor", converter: stringToColorConverter ) );
        LegitimateInterestLabel.SetBinding( Label.HorizontalTextAlignmentProperty, new Binding( "PDData.DescriptionTextAlign", converter: stringToTextAlignmentConverter ) );
        legitInterestGrid.Children.Add( LegitimateInterestLabel );

        var legitInterestSwitchGrid = new Grid { HorizontalOptions = LayoutOptions.EndAndExpand };
        Grid.SetColumn( legitInterestSwitchGrid, 1 );

        var legitInterestSwitch = new Switch
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            ThumbColor = Colors.White,
            Style = switchStyle,
        };
        legitInterestSwitch.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.IsReadOnly", converter: boolNegationConverter ) );
        legitInterestSwitch.SetBinding( Switch.OnColorProperty, new Binding( "BindingContext.PDData.ToggleActiveColor", converter: stringToColorConverter, source: this ) );
        legitInterestSwitch.SetBinding( Switch.IsToggledProperty, new Binding( "PDData.CurrentPurpose.UiControlState_LI" ) );
        legitInterestSwitch.Toggled += Switch_Toggled;
        legitInterestSwitch.SizeChanged += Switch_Loaded;
        legitInterestSwitchGrid.Children.Add( legitInterestSwitch );

        var legitInterestTapArea = new StackLayout { BackgroundColor = Colors.Transparent };
        Grid.SetRow( legitInterestTapArea, 0 );
        Grid.SetColumn( legitInterestTapArea, 0 );
        var legitInterestTap = new TapGestureRecognizer();
        legitInterestTap.SetBinding( TapGestureRecognizer.CommandProperty, new Binding( "ToggleLICommand" ) );
        legitInterestTap.SetBinding( TapGestureRecognizer.CommandParameterProperty, new Binding( "PDData.CurrentPurpose" ) );
        legitInterestTapArea.GestureRecognizers.Add( legitInterestTap );
        legitInterestSwitchGrid.Children.Add( legitInterestTapArea );
        legitInterestGrid.Children.Add( legitInterestSwitchGrid );
        headerStack.Children.Add( legitInterestGrid );

        // Links shown at the top
        var topLinksStack = new StackLayout();
        topLinksStack.SetBinding( IsVisibleProperty, new Binding( "PDData.ShowPolicyLinkAtTop" ) );
        topLinksStack.Children.Add( CreateLinkLabel( "PDData.IsSdklistVisible", "PDData.PurposeDetailsLinksSDKListText", "ShowSDKList", stringToColorConverter, stringToTextAlignmentConverter ) );
        topLinksStack.Children.Add( CreateLinkLabel( "PDData.ShowIABVendorListLink", "PDData.PurposeDetailsLinksVendorListText", "ShowVendorList", stringToColorConverter, stringToTextAlignmentConverter ) );
        headerStack.Children.Add( topLinksStack );
        rootGrid.Children.Add( headerStack );

        // Details
        var detailsScroll = new ScrollView
        {
            Orientation = ScrollOrientation.Vertical,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
        };
        Grid.SetRow( detailsScroll, 2 );
        var detailsStack = new StackLayout();

        var descriptionLabel = new Label { Margin = new Thickness( 8, 8, 8, 20 ) };
        descriptionLabel.SetBinding( Label.FormattedTextProperty, new Binding( "PDData.CurrentPurpose.GroupDescription" ) );
        descriptionLabel.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.ParentShowSubgroupDescription" ) );
        descriptionLabel.SetBinding( Label.TextColorProperty, new Binding( "PDData.DescriptionTextColor", converter: stringToColorConverter ) );
        descriptionLabel.SetBinding( Label.FontSizeProperty, new Binding( "PDData.DescriptionFontSize" ) );
        descriptionLabel.SetBinding( Label.HorizontalTextAlignmentProperty, new Binding( "PDData.DescriptionTextAlign", converter: stringToTextAlignmentConverter ) );
        var descriptionTap = new TapGestureRecognizer();
        descriptionTap.Tapped += TapGestureRecognizer_Tapped;
        descriptionLabel.GestureRecognizers.Add( descriptionTap );
        detailsStack.Children.Add( descriptionLabel );

        var legalTextLabel = new Label
        {
            TextDecorations = TextDecorations.Underline,
            FontAttributes = FontAttributes.Bold,
            Margin = new Thickness( 8, 6, 8, 12 ),
        };
        legalTextLabel.SetBinding( IsVisibleProperty, new Binding( "PDData.CurrentPurpose.ShowIabIllustrationLink" ) );
        legalTextLabel.SetBinding( Label.TextProperty, new Binding( "PDData.PurposeDetailsLinksFullLegalText" ) );
        legalTextLabel.SetBinding( Label.TextColorProperty, new Binding( "PDData.PolicyLinkTextColor", converter: stringToColorConverter ) );
        legalTextLabel.SetBinding( Label.FontSizeProperty, new Binding( "PDData.PolicyLinkFontSize" ) );
        legalTextLabel.SetBinding( Label.HorizontalTextAlignmentProperty, new Binding( "PDData.PolicyLinkTextAlign", converter: stringToTextAlignmentConverter ) );
        var legalTextTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        legalTextTap.Tapped += ShowPCDLegalTapped;
        legalTextLabel.GestureRecognizers.Add( legalTextTap );
        detailsStack.Children.Add( legalTextLabel );

        var requestedPurposesLayout = new FlexLayout { Direction = FlexDirection.Column };
        requestedPurposesLayout.SetBinding( BindableLayout.ItemsSourceProperty, new Binding( "PDData.RequestedPurposes" ) );
        BindableLayout.SetItemTemplate( requestedPurposesLayout, new DataTemplate( LoadDataTemplate ) );
        detailsStack.Children.Add( requestedPurposesLayout );

        // Links shown at the bottom
        var bottomLinksStack = new StackLayout();
        bottomLinksStack.SetBinding( IsVisibleProperty, new Binding( "PDData.ShowPolicyLinkAtTop", converter: boolNegationConverter ) );
        bottomLinksStack.Children.Add( CreateLinkLabel( "PDData.IsSdklistVisible", "PDData.PurposeDetailsLinksSDKListText", "ShowSDKList", stringToColorConverter, stringToTextAlignmentConverter ) );
        bottomLinksStack.Children.Add( CreateLinkLabel( "PDData.ShowIABVendorListLink", "PDData.PurposeDetailsLinksVendorListText", "ShowVendorList", stringToColorConverter, stringToTextAlignmentConverter ) );
        detailsStack.Children.Add( bottomLinksStack );

        detailsScroll.Content = detailsStack;
        rootGrid.Children.Add( detailsScroll );

        Content = rootGrid;
    }

    /// <summary>
    /// Each call returns a new label, so the top and bottom stacks get separate instances, since a
    /// view can have only one parent. Visibility, text and tap command come from the given paths,
    /// and styling comes from the shared policy-link properties.
    /// </summary>
    private static Label CreateLinkLabel( string isVisiblePath, string textPath, string commandPath, IValueConverter colorConverter, IValueConverter alignmentConverter )
    {
        var linkLabel = new Label
        {
            Margin = new Thickness( 8, 8 ),
            TextDecorations = TextDecorations.Underline,
            FontAttributes = FontAttributes.Bold,
        };
        linkLabel.SetBinding( IsVisibleProperty, new Binding( isVisiblePath ) );
        linkLabel.SetBinding( Label.TextProperty, new Binding( textPath ) );
        linkLabel.SetBinding( Label.TextColorProperty, new Binding( "PDData.PolicyLinkTextColor", converter: colorConverter ) );
        linkLabel.SetBinding( Label.FontSizeProperty, new Binding( "PDData.PolicyLinkFontSize" ) );
        linkLabel.SetBinding( Label.HorizontalTextAlignmentProperty, new Binding( "PDData.PolicyLinkTextAlign", converter: alignmentConverter ) );
        var linkTap = new TapGestureRecognizer();
        linkTap.SetBinding( TapGestureRecognizer.CommandProperty, new Binding( commandPath ) );
        linkLabel.GestureRecognizers.Add( linkTap );
        return linkLabel;
    }
    #endregion
}
