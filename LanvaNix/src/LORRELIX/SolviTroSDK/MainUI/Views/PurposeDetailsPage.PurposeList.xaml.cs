/*
 * Builds the item template for the purpose list in the purpose-details popup, then runs the view
 * model's setup and makes it the page's binding context. Each item is a vertical stack: a header,
 * a consent row, a legitimate-interest row, an HTML description and a legal-text link. Item text
 * and visibility bind to the list item itself. Shared texts, colours, sizes and the toggle
 * commands bind through PageBinding to the PDView element's binding context. Converters and styles
 * are looked up by key in the page's resources first and then in the application's, and the switch
 * handlers also set each switch's on-colour from the view model.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Mopups.Pages;

namespace LORRELIX.SolviTroSDK.MainUI.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PurposeDetailsPage : PopupPage
{
	#region Constructor
	public PurposeDetailsPage (ViewModels.PurposeDetailsViewModel viewModel)
	{
		InitializeComponent ();
		// The template is assigned before the view model becomes the binding context, so it is in
		// place when bound data first supplies list items.
		PurposesList.ItemTemplate = CreatePurposeItemTemplate ();
		// Setup runs before the view model is bound, so the first binding pass already sees the
		// prepared state.
		viewModel.InitialSetup ();
		BindingContext = viewModel;
	}
	#endregion

	#region Handlers
	// The switches take the purpose page's active colour once they have a size and after each toggle.
	private void Switch_Toggled (object sender, ToggledEventArgs e) => ApplySwitchColor ((Switch)sender);

	/// <summary>
	/// Although named for loading, this handler is attached to SizeChanged in the template, so it
	/// runs every time a switch is resized, not just once.
	/// </summary>
	private void Switch_Loaded (object sender, System.EventArgs e) => ApplySwitchColor ((Switch)sender);

	private void ApplySwitchColor (Switch @switch)
	{
		// The colour is set only when the context is the view model, PDData is non-null and
		// ToggleActiveColor parses as a colour; otherwise the switch keeps whatever OnColor it
		// already has. This sets the same value the OnColor binding supplies, again at resize and
		// toggle time.
		if (BindingContext is ViewModels.PurposeDetailsViewModel { PDData: { } data } && Color.TryParse (data.ToggleActiveColor, out var onColor))
			@switch.OnColor = onColor;
	}

	// The full legal text of the tapped purpose.
	private async void ShowPCDLegalTapped (object sender, TappedEventArgs e)
	{
		// The object raising the event inherits the tapped item as its binding context; a sender
		// whose context is not a ConsentModel is ignored.
		if (sender is BindableObject { BindingContext: Models.ConsentModel purpose })
			await DisplayAlert (purpose.GroupNameMobile, purpose.DescriptionLegal, "OK");
	}
	#endregion

	#region Purpose item template
	/// <summary>
	/// The factory lambda runs once per realised item, so every item gets its own controls, while
	/// all of them share the page's handlers and resources.
	/// </summary>
	private DataTemplate CreatePurposeItemTemplate ()
	{
		return new DataTemplate (() =>
		{
			var itemLayout = new StackLayout { Padding = new Thickness (8, 8) };

			// Category title and vendor count
			var headerLayout = new StackLayout { VerticalOptions = LayoutOptions.StartAndExpand };
			// ParentShowSubgroup hides the title and the vendor count together.
			headerLayout.SetBinding (VisualElement.IsVisibleProperty, "ParentShowSubgroup");

			var purposeCategoryName = new Label { FontAttributes = FontAttributes.Bold };
			purposeCategoryName.SetBinding (Label.TextProperty, "GroupNameMobile");
			// The item's own context is a ConsentModel, so styling comes through PageBinding,
			// whose path starts at BindingContext.PDData on PDView instead of on the item.
			purposeCategoryName.SetBinding (Label.TextColorProperty, PageBinding ("BindingContext.PDData.PurposeListItemTitleTextColor", "StringToColorConverter"));
			purposeCategoryName.SetBinding (Label.FontSizeProperty, PageBinding ("BindingContext.PDData.PurposeListItemTitleFontSize"));
			purposeCategoryName.SetBinding (View.MarginProperty, "MarginBottomParentP");
			headerLayout.Children.Add (purposeCategoryName);

			var pcVendorsCount = new Label ();
			pcVendorsCount.SetBinding (VisualElement.IsVisibleProperty, "ShowVendorCount");
			pcVendorsCount.SetBinding (Label.TextProperty, "VendorsCount");
			pcVendorsCount.SetBinding (Label.TextColorProperty, PageBinding ("BindingContext.PDData.DescriptionTextColor", "StringToColorConverter"));
			pcVendorsCount.SetBinding (Label.FontSizeProperty, PageBinding ("BindingContext.PDData.DescriptionFontSize"));
			headerLayout.Children.Add (pcVendorsCount);

			itemLayout.Children.Add (headerLayout);

			// Consent row
			var consentGrid = new Grid { Margin = new Thickness (0, 12, 0, 5) };
			// Star weights 0.7 and 0.3 split the row width 70% for the label and 30% for the
			// controls.
			consentGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.7, GridUnitType.Star) });
			consentGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.3, GridUnitType.Star) });
			consentGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

			var purposeConsentName = new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetColumn (purposeConsentName, 0);
			purposeConsentName.SetBinding (VisualElement.IsVisibleProperty, "ShowConsentLabel");
			purposeConsentName.SetBinding (Label.TextProperty, PageBinding ("BindingContext.PDData.PurposeListItemConsentText"));
			purposeConsentName.SetBinding (Label.FontSizeProperty, PageBinding ("BindingContext.PDData.PurposeListItemTitleFontSize"));
			purposeConsentName.SetBinding (Label.TextColorProperty, PageBinding ("BindingContext.PDData.DescriptionTextColor", "StringToColorConverter"));
			purposeConsentName.SetBinding (Label.HorizontalTextAlignmentProperty, PageBinding ("BindingContext.PDData.DescriptionTextAlign", "StringToTextAlignmentConverter"));
			consentGrid.Children.Add (purposeConsentName);

			var consentControls = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand };
			Grid.SetColumn (consentControls, 1);

			// This inner grid stacks the switch and a transparent tap area in the same single
			// cell, so the tap area lies over the switch.
			var consentToggleGrid = new Grid ();
			consentToggleGrid.SetBinding (VisualElement.IsVisibleProperty, "ShowConsentLabel");

			var consentSwitch = new Switch
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				ThumbColor = Colors.White
			};
			// The switch shows only when IsReadOnly is false; the always-active label further down
			// shows only when it is true, so one of the two appears.
			consentSwitch.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsReadOnly", converter: (IValueConverter)FindResource ("BoolNegationConverter")));
			consentSwitch.SetBinding (Switch.IsToggledProperty, "UiControlState");
			consentSwitch.SetBinding (Switch.OnColorProperty, PageBinding ("BindingContext.PDData.ToggleActiveColor", "StringToColorConverter"));
			consentSwitch.Toggled += Switch_Toggled;
			// Resizing the switch re-applies the active colour through Switch_Loaded.
			consentSwitch.SizeChanged += Switch_Loaded;
			// If the style key is found in neither resource set, FindResource returns null and the
			// cast leaves Style null.
			consentSwitch.Style = (Style)FindResource ("switchStyle");
			consentToggleGrid.Children.Add (consentSwitch);

			var consentTapArea = new StackLayout { BackgroundColor = Colors.Transparent };
			Grid.SetRow (consentTapArea, 0);
			// Row and column 0 of consentToggleGrid, the same cell as the switch, placing the tap
			// area over it.
			Grid.SetColumn (consentTapArea, 0);
			var consentTap = new TapGestureRecognizer ();
			// The tap executes ToggleCommand on the view model rather than flipping the switch
			// directly; the switch then follows UiControlState through its binding.
			consentTap.SetBinding (TapGestureRecognizer.CommandProperty, PageBinding ("BindingContext.ToggleCommand"));
			// The path "." passes the item itself as the command parameter, so the command knows
			// which purpose was tapped.
			consentTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, ".");
			consentTapArea.GestureRecognizers.Add (consentTap);
			consentToggleGrid.Children.Add (consentTapArea);

			consentControls.Children.Add (consentToggleGrid);

			var alwaysActiveLayout = new StackLayout ();
			// Shares ShowConsentLabel with the toggle grid, so the whole right-hand consent column
			// hides with the label.
			alwaysActiveLayout.SetBinding (VisualElement.IsVisibleProperty, "ShowConsentLabel");

			var purposeConsentAlwaysActiveLabel = new Label
			{
				FontAttributes = FontAttributes.Bold,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.End,
				HorizontalOptions = LayoutOptions.EndAndExpand
			};
			purposeConsentAlwaysActiveLabel.SetBinding (VisualElement.IsVisibleProperty, "IsReadOnly");
			purposeConsentAlwaysActiveLabel.SetBinding (Label.TextProperty, PageBinding ("BindingContext.PDData.PurposeListItemAlwaysActiveLabelText"));
			purposeConsentAlwaysActiveLabel.SetBinding (Label.FontSizeProperty, PageBinding ("BindingContext.PDData.PurposeListItemAlwaysActiveLabelFontSize"));
			purposeConsentAlwaysActiveLabel.SetBinding (Label.TextColorProperty, PageBinding ("BindingContext.PDData.PurposeListItemAlwaysActiveLabelColor", "StringToColorConverter"));
			alwaysActiveLayout.Children.Add (purposeConsentAlwaysActiveLabel);

			consentControls.Children.Add (alwaysActiveLayout);
			consentGrid.Children.Add (consentControls);
			itemLayout.Children.Add (consentGrid);

			// Legitimate interest row
			var legitimateInterestGrid = new Grid { Margin = new Thickness (0, 0, 0, 12) };
			// The whole legitimate-interest row is hidden unless the item's ShowLegIntToggle is
			// true.
			legitimateInterestGrid.SetBinding (VisualElement.IsVisibleProperty, "ShowLegIntToggle");
			legitimateInterestGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.7, GridUnitType.Star) });
			legitimateInterestGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.3, GridUnitType.Star) });
			legitimateInterestGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

			var legitimateInterestLabel = new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetColumn (legitimateInterestLabel, 0);
			legitimateInterestLabel.SetBinding (Label.TextProperty, PageBinding ("BindingContext.PDData.PurposeListItemLegitInterestText"));
			legitimateInterestLabel.SetBinding (Label.FontSizeProperty, PageBinding ("BindingContext.PDData.PurposeListItemTitleFontSize"));
			legitimateInterestLabel.SetBinding (Label.TextColorProperty, PageBinding ("BindingContext.PDData.DescriptionTextColor", "StringToColorConverter"));
			legitimateInterestLabel.SetBinding (Label.HorizontalTextAlignmentProperty, PageBinding ("BindingContext.PDData.DescriptionTextAlign", "StringToTextAlignmentConverter"));
			legitimateInterestGrid.Children.Add (legitimateInterestLabel);

			var legitimateInterestToggleGrid = new Grid { HorizontalOptions = LayoutOptions.EndAndExpand };
			Grid.SetColumn (legitimateInterestToggleGrid, 1);

			var legitimateInterestSwitch = new Switch
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				ThumbColor = Colors.White
			};
			// Same read-only rule as the consent switch, but this row has no always-active label,
			// so a read-only item shows only the text here.
			legitimateInterestSwitch.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsReadOnly", converter: (IValueConverter)FindResource ("BoolNegationConverter")));
			legitimateInterestSwitch.SetBinding (Switch.OnColorProperty, PageBinding ("BindingContext.PDData.ToggleActiveColor", "StringToColorConverter"));
			// This switch follows UiControlState_LI, separate from the consent state
			// UiControlState.
			legitimateInterestSwitch.SetBinding (Switch.IsToggledProperty, "UiControlState_LI");
			legitimateInterestSwitch.Toggled += Switch_Toggled;
			legitimateInterestSwitch.SizeChanged += Switch_Loaded;
			legitimateInterestSwitch.Style = (Style)FindResource ("switchStyle");
			legitimateInterestToggleGrid.Children.Add (legitimateInterestSwitch);

			var legitimateInterestTapArea = new StackLayout { BackgroundColor = Colors.Transparent };
			Grid.SetRow (legitimateInterestTapArea, 0);
			// Placed over the legitimate-interest switch in the same cell, as in the consent row.
			Grid.SetColumn (legitimateInterestTapArea, 0);
			var legitimateInterestTap = new TapGestureRecognizer ();
			// ToggleLICommand receives the item through the "." parameter below, as ToggleCommand
			// does.
			legitimateInterestTap.SetBinding (TapGestureRecognizer.CommandProperty, PageBinding ("BindingContext.ToggleLICommand"));
			legitimateInterestTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, ".");
			legitimateInterestTapArea.GestureRecognizers.Add (legitimateInterestTap);
			legitimateInterestToggleGrid.Children.Add (legitimateInterestTapArea);

			legitimateInterestGrid.Children.Add (legitimateInterestToggleGrid);
			itemLayout.Children.Add (legitimateInterestGrid);

			// Description
			var descriptionLabel = new Label
			{
				TextType = TextType.Html,
				Margin = new Thickness (0, 0, 0, 12)
			};
			// GroupDescription is rendered as HTML and shown only when
			// ParentShowSubgroupDescription is true.
			descriptionLabel.SetBinding (VisualElement.IsVisibleProperty, "ParentShowSubgroupDescription");
			descriptionLabel.SetBinding (Label.TextProperty, "GroupDescription");
			descriptionLabel.SetBinding (Label.TextColorProperty, PageBinding ("BindingContext.PDData.DescriptionTextColor", "StringToColorConverter"));
			descriptionLabel.SetBinding (Label.FontSizeProperty, PageBinding ("BindingContext.PDData.DescriptionFontSize"));
			descriptionLabel.SetBinding (Label.HorizontalTextAlignmentProperty, PageBinding ("BindingContext.PDData.DescriptionTextAlign", "StringToTextAlignmentConverter"));
			itemLayout.Children.Add (descriptionLabel);

			// Full legal text link
			var legalTextLink = new Label
			{
				TextDecorations = TextDecorations.Underline,
				FontAttributes = FontAttributes.Bold,
				Margin = new Thickness (0, 6, 0, 12)
			};
			// The link text is shared from PDData; only its visibility comes from the item.
			legalTextLink.SetBinding (VisualElement.IsVisibleProperty, "ShowIabIllustrationLink");
			legalTextLink.SetBinding (Label.TextProperty, PageBinding ("BindingContext.PDData.PurposeDetailsLinksFullLegalText"));
			legalTextLink.SetBinding (Label.TextColorProperty, PageBinding ("BindingContext.PDData.PolicyLinkTextColor", "StringToColorConverter"));
			legalTextLink.SetBinding (Label.FontSizeProperty, PageBinding ("BindingContext.PDData.PolicyLinkFontSize"));
			legalTextLink.SetBinding (Label.HorizontalTextAlignmentProperty, PageBinding ("BindingContext.PDData.PolicyLinkTextAlign", "StringToTextAlignmentConverter"));
			var legalTextTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			// The handler reads the tapped item from the sender's binding context, so one handler
			// serves every item.
			legalTextTap.Tapped += ShowPCDLegalTapped;
			legalTextLink.GestureRecognizers.Add (legalTextTap);
			itemLayout.Children.Add (legalTextLink);

			return itemLayout;
		});
	}

	/// <summary>
	/// With no key, the binding has no converter.
	/// </summary>
	private Binding PageBinding (string path, string converterKey = null)
	{
		// A key missing from both resource sets also yields a null converter, because FindResource
		// returns null and the cast keeps it null.
		var converter = converterKey == null ? null : (IValueConverter)FindResource (converterKey);
		// Paths begin with BindingContext, so they resolve against PDView's binding context and
		// not against the list item's.
		return new Binding (path, converter: converter, source: PDView);
	}

	private object FindResource (string key)
	{
		// Page-level resources are checked first, so a page entry takes precedence over an
		// application entry with the same key.
		if (Resources != null && Resources.TryGetValue (key, out var value))
			return value;
		if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
			return value;
		// Callers get null when the key exists in neither set.
		return null;
	}
	#endregion
}
