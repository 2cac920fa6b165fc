/*
 * Builds a DataTemplate in which each item is shown as a two-column, two-row grid: caption labels
 * on the left and the item's Domain and Use values on the right. The visibility and value bindings
 * have no Source, so they resolve against the item itself. The caption text, text color and font
 * size bind through VendorView's BindingContext.VendorData, so every item shares the page-level
 * wording and styling. The converters come from Application.Current.Resources, so the
 * StringToBoolConverter and StringToColorConverter keys must be registered before any item is
 * rendered.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORRELIX.SolviTroSDK.Helpers;
using LanvaNix.Services;

namespace LORRELIX.SolviTroSDK.MainUI.Views;

public partial class VendorDetailsPage : Mopups.Pages.PopupPage
{
    private DataTemplate CreateCookieDataTemplate()
    {
        // The factory lambda runs once for each realized item, so every item gets its own grid and
        // labels; VendorView is read at that moment and must already be set.
        return new DataTemplate(() =>
        {
            // The star widths split the row 0.3 to 0.7; in a 100-unit-wide item, the captions get
            // 30 units and the values get 70, while both Auto rows size to their text.
            var grid = new Grid()
            {
                ColumnDefinitions =
                [
                    new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Star) }
                ],
                RowDefinitions =
                [
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                ]
            };
            
            // With no Grid.Row or Grid.Column set, this caption sits in row 0, column 0.
            Label domainTitleLabel = new();
            // The caption's visibility follows the item's Domain, so the caption and its value
            // appear or hide together.
            domainTitleLabel.SetBinding(Label.IsVisibleProperty, new Binding
            {
                Converter = (IValueConverter)Application.Current.Resources["StringToBoolConverter"],
                Path = "Domain"
            });
            // The StringFormat appends a colon, so a caption value X renders as "X:".
            domainTitleLabel.SetBinding(Label.TextProperty, new Binding
            {
                Source = VendorView,
                StringFormat = "{0}:",
                Path = "BindingContext.VendorData.DomainsUsedDomainLabel"
            });
            // The color is held in VendorData as a string, and StringToColorConverter turns it
            // into the value TextColor needs.
            domainTitleLabel.SetBinding(Label.TextColorProperty, new Binding
            {
                Source = VendorView,
                Converter = (IValueConverter)Application.Current.Resources["StringToColorConverter"],
                Path = "BindingContext.VendorData.DescriptionTextColor"
            });
            domainTitleLabel.SetBinding(Label.FontSizeProperty, new Binding
            {
                Source = VendorView,
                Path = "BindingContext.VendorData.ListItemTitleFontSize"
            });
            grid.Children.Add(domainTitleLabel);

            Label domainDescriptionLabel = new();
            // Column 1 with the default row 0 places the domain value beside its caption.
            domainDescriptionLabel.SetValue(Grid.ColumnProperty, 1);
            domainDescriptionLabel.SetBinding(Label.IsVisibleProperty, new Binding
            {
                Converter = (IValueConverter)Application.Current.Resources["StringToBoolConverter"],
                Path = "Domain"
            });
            // A path-only binding reads Domain from the templated item, not from VendorView.
            domainDescriptionLabel.SetBinding(Label.TextProperty, new Binding("Domain"));
            domainDescriptionLabel.SetBinding(Label.TextColorProperty, new Binding
            {
                Source = VendorView,
                Converter = (IValueConverter)Application.Current.Resources["StringToColorConverter"],
                Path = "BindingContext.VendorData.DescriptionTextColor"
            });
            domainDescriptionLabel.SetBinding(Label.FontSizeProperty, new Binding
            {
                Source = VendorView,
                Path = "BindingContext.VendorData.ListItemTitleFontSize"
            });
            grid.Children.Add(domainDescriptionLabel);

            Label useTitleLabel = new();
            // Row 1 with the default column 0 puts the use caption under the domain caption.
            useTitleLabel.SetValue(Grid.RowProperty, 1);
            useTitleLabel.SetBinding(Label.IsVisibleProperty, new Binding
            {
                Converter = (IValueConverter)Application.Current.Resources["StringToBoolConverter"],
                Path = "Use"
            });
            useTitleLabel.SetBinding(Label.TextProperty, new Binding
            {
                Source = VendorView,
                StringFormat = "{0}:",
                Path = "BindingContext.VendorData.DomainsUsedUseLabel"
            });
            useTitleLabel.SetBinding(Label.TextColorProperty, new Binding
            {
                Source = VendorView,
                Converter = (IValueConverter)Application.Current.Resources["StringToColorConverter"],
                Path = "BindingContext.VendorData.DescriptionTextColor"
            });
            useTitleLabel.SetBinding(Label.FontSizeProperty, new Binding
            {
                Source = VendorView,
                Path = "BindingContext.VendorData.ListItemTitleFontSize"
            });
            grid.Children.Add(useTitleLabel);

            Label useDescriptionLabel = new();
            // Row 1, column 1 completes the 2x2 layout.
            useDescriptionLabel.SetValue(Grid.ColumnProperty, 1);
            useDescriptionLabel.SetValue(Grid.RowProperty, 1);
            // The bottom margin of 16 applies only to the last cell and separates consecutive
            // items in the list.
            useDescriptionLabel.SetValue(View.MarginProperty, new Thickness(0, 0, 0, 16));
            useDescriptionLabel.SetBinding(Label.IsVisibleProperty, new Binding
            {
                Converter = (IValueConverter)Application.Current.Resources["StringToBoolConverter"],
                Path = "Use"
            });
            // Like the Domain value, this binding resolves against the item, so each row shows its
            // own Use text.
            useDescriptionLabel.SetBinding(Label.TextProperty, new Binding("Use"));
            useDescriptionLabel.SetBinding(Label.TextColorProperty, new Binding
            {
                Source = VendorView,
                Converter = (IValueConverter)Application.Current.Resources["StringToColorConverter"],
                Path = "BindingContext.VendorData.DescriptionTextColor"
            });
            useDescriptionLabel.SetBinding(Label.FontSizeProperty, new Binding
            {
                Source = VendorView,
                Path = "BindingContext.VendorData.ListItemTitleFontSize"
            });
            grid.Children.Add(useDescriptionLabel);

            // The returned grid becomes the item's root view, and its binding context is the item.
            return grid;
        });
    }
}
