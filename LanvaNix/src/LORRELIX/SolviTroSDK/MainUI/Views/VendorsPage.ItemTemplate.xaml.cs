/*
 * Builds in code the visual tree for one vendors-list row: a thin divider, then a two-column grid
 * with the vendor name on the left and, in the right column, a consent switch, a transparent tap
 * overlay and a tinted chevron. Per-item values such as Name and the toggle state bind to the
 * row's own binding context. Colors and the toggle command bind through the page's VendorsView to
 * its BindingContext, so every row shares page-level styling.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Mopups.Pages;
using LanvaNix.Services;

namespace LORRELIX.SolviTroSDK.MainUI.Views;

public partial class VendorsPage : PopupPage
{
    private sealed partial class VendorItemTemplate
    {
        /// <summary>
        /// Must be set before LoadDataTemplate runs, since the event handlers and VendorsView are
        /// all read from it.
        /// </summary>
        internal VendorsPage root;

        internal object LoadDataTemplate()
        {
            var vendorsView = root.VendorsView;
            // Null when neither resource dictionary holds the key; the color bindings are then
            // created without a converter.
            var stringToColorConverter = FindStringToColorConverter();

            var container = new StackLayout();
            var vendorTap = new TapGestureRecognizer();
            // Taps on the row container are routed to the page's VendorTapped handler.
            vendorTap.Tapped += root.VendorTapped;
            container.GestureRecognizers.Add(vendorTap);

            var lineBreak = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 0.6,
                Margin = new Thickness(0, 3)
            };
            // The path starts with BindingContext because the source is the VendorsView element
            // itself, not a data object.
            lineBreak.SetBinding(BoxView.ColorProperty, new Binding("BindingContext.VendorsData.LineBreakColor", converter: stringToColorConverter, source: vendorsView));
            container.Children.Add(lineBreak);

            var content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(6, 6)
            };

            // The 0.8 and 0.2 star widths split the row roughly 80/20, so a 300-unit-wide row
            // gives columns of 240 and 60.
            var row = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(0.8, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star))
                }
            };

            var nameLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold
            };
            Grid.SetColumn(nameLabel, 0);
            nameLabel.SetBinding(Label.TextColorProperty, new Binding("BindingContext.VendorsData.ListItemTitleTextColor", converter: stringToColorConverter, source: vendorsView));
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            row.Children.Add(nameLabel);

            var toggleArea = new Grid
            {
                Margin = new Thickness(0, 0, 32, 0)
            };
            // The 32-unit right margin leaves room for the 24-wide chevron that shares column 1.
            Grid.SetColumn(toggleArea, 1);

            var consentSwitch = new Switch
            {
                ThumbColor = Colors.White,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            consentSwitch.SetBinding(Switch.IsToggledProperty, new Binding("VendorConsentToggleIsOn"));
            consentSwitch.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShouldShowConsentToggleForVendor"));
            consentSwitch.Loaded += root.Switch_Loaded;
            consentSwitch.Toggled += root.Switch_Toggled;
            consentSwitch.SetBinding(Switch.OnColorProperty, new Binding("BindingContext.VendorsData.ToggleActiveColor", converter: stringToColorConverter, source: vendorsView));
            toggleArea.Children.Add(consentSwitch);

            // Added after the switch in the same cell, so it is drawn above it. Its tap runs
            // ToggleCommand with the row's item, from the "." binding, as the parameter.
            var toggleOverlay = new StackLayout
            {
                BackgroundColor = Colors.Transparent
            };
            var toggleTap = new TapGestureRecognizer();
            toggleTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ToggleCommand", source: vendorsView));
            toggleTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            toggleOverlay.GestureRecognizers.Add(toggleTap);
            toggleArea.Children.Add(toggleOverlay);

            row.Children.Add(toggleArea);

            var chevron = new Image
            {
                WidthRequest = 24,
                HeightRequest = 24,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetColumn(chevron, 1);
            // With OneTime, the source is read once from the ImageResourceManager instance and not
            // updated afterward.
            chevron.SetBinding(Image.SourceProperty, new Binding("ChevronRight", BindingMode.OneTime, source: ImageResourceManager.Instance));
            var tintBehavior = new IconTintColorBehavior();
            tintBehavior.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("BindingContext.VendorsData.ListItemTitleTextColor", converter: stringToColorConverter, source: vendorsView));
            chevron.Behaviors.Add(tintBehavior);
            row.Children.Add(chevron);

            content.Children.Add(row);
            container.Children.Add(content);
            return container;
        }

        private IValueConverter FindStringToColorConverter()
        {
            // Page resources are checked before application resources. A value under the key that
            // is not an IValueConverter becomes null through the as cast.
            if (root.Resources.TryGetValue("StringToColorConverter", out var converter))
                return converter as IValueConverter;
            var appResources = Application.Current?.Resources;
            return appResources != null && appResources.TryGetValue("StringToColorConverter", out converter)
                ? converter as IValueConverter
                : null;
        }
    }
}
