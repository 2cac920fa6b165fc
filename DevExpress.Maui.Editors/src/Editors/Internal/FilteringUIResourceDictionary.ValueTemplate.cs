/*
 * Builds the data template for each row of a filter value list: a grid with a content row holding
 * the display text, an optional count and a check box, and a thin separator row beneath. Item data
 * such as DisplayText and Count binds to the row's own binding context. Fonts, colors, padding,
 * visibility and the content template bind through the binding context of an element registered as
 * "collectionView", found by searching the name scopes of the parent values passed in. A
 * "CommonStates" visual state group swaps the check state, background and text colors between
 * Normal and Selected.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Internal {
    partial class FilteringUIResourceDictionary {
        /// <summary>
        /// The parent values are captured by the lambda, so the collection view lookup runs again
        /// each time the template creates a row view, not once when the template is built.
        /// </summary>
        DataTemplate CreateFilterValueTemplate(object[] parentValues) {
            return new DataTemplate(() => {
                // May be null when no parent's name scope registers "collectionView".
                object collectionView = FindCollectionView(parentValues);
                Grid itemView = new Grid() { StyleId = "itemView" };
                Grid contentView = new Grid();
                DXContentPresenter displayText = new DXContentPresenter() { StyleId = "PART_DisplayText" };
                CheckEdit checkEdit = new CheckEdit() { StyleId = "PART_CheckEdit" };
                Label countText = new Label() { StyleId = "PART_CountText" };
                DXSeparator bottomBorder = new DXSeparator() { StyleId = "bottomBorder" };

                // The visual state setters address their targets by TargetName, which is resolved
                // through the name scope attached to itemView; each name here must match a
                // setter's TargetName or that setter has nothing to apply to.
                NameScope nameScope = new NameScope();
                NameScope.SetNameScope(itemView, nameScope);
                INameScope names = nameScope;
                names.RegisterName("itemView", itemView);
                names.RegisterName("PART_DisplayText", displayText);
                names.RegisterName("PART_CountText", countText);
                names.RegisterName("PART_CheckEdit", checkEdit);
                names.RegisterName("bottomBorder", bottomBorder);

                // Row 0 takes all remaining height for the content; row 1 is exactly 1 unit tall
                // and holds the separator placed there below.
                itemView.RowDefinitions = new RowDefinitionCollection {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = new GridLength(1d) },
                };
                VisualStateGroup commonStates = new VisualStateGroup() {
                    Name = "CommonStates",
                    States = {
                        new VisualState() {
                            // Normal clears the check box and background, so the check box
                            // reflects only whether the row is in the Selected state.
                            Name = "Normal",
                            Setters = {
                                new Setter { TargetName = "PART_CheckEdit", Property = CheckEdit.IsCheckedProperty, Value = false },
                                new Setter { TargetName = "itemView", Property = Grid.BackgroundColorProperty, Value = Colors.Transparent },
                                new Setter { TargetName = "PART_DisplayText", Property = DXContentPresenterBase.TextColorProperty, Value = new Binding("BindingContext.Item.ActualAppearance.ItemTextColor", source: collectionView)},
                                new Setter { TargetName = "PART_CountText", Property = Label.TextColorProperty, Value = new Binding("BindingContext.Item.ActualAppearance.ItemTextColor", source: collectionView)},

                            }
                        },
                        new VisualState() {
                            Name = "Selected",
                            Setters = {
                                new Setter { TargetName = "PART_CheckEdit", Property = CheckEdit.IsCheckedProperty, Value = true },
                                new Setter { TargetName = "itemView", Property = Grid.BackgroundColorProperty, Value = new Binding("BindingContext.Item.ActualAppearance.SelectedItemBackgroundColor", source: collectionView)},
                                new Setter { TargetName = "PART_DisplayText", Property = DXContentPresenterBase.TextColorProperty, Value = new Binding("BindingContext.Item.ActualAppearance.SelectedItemTextColor", source: collectionView)},
                                new Setter { TargetName = "PART_CountText", Property = Label.TextColorProperty, Value = new Binding("BindingContext.Item.ActualAppearance.SelectedItemTextColor", source: collectionView)},
                            }
                        }
                    }
                };
                VisualStateManager.SetVisualStateGroups(itemView,
                    new VisualStateGroupList() { commonStates }
                );
                // The text column takes the leftover width, while the count and check box columns
                // shrink to their content, with 16 units between columns.
                contentView.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                };
                contentView.RowDefinitions = new RowDefinitionCollection {
                    new RowDefinition { Height = GridLength.Auto },
                };
                contentView.ColumnSpacing = 16;
                // The appearance padding is applied as the inner grid's margin, so the content is
                // inset while itemView's background still fills the whole row.
                contentView.SetBinding(Grid.MarginProperty, new Binding("BindingContext.Item.ActualAppearance.ItemContentPadding", source: collectionView));

                displayText.VerticalOptions = LayoutOptions.Center;
                displayText.Padding = new Thickness(0);
                displayText.SetBinding(DXContentPresenterBase.FontAttributesProperty, new Binding("BindingContext.Item.ActualAppearance.ItemFontAttributes", source: collectionView));
                displayText.SetBinding(DXContentPresenterBase.FontFamilyProperty, new Binding("BindingContext.Item.ActualAppearance.ItemFontFamily", source: collectionView));
                displayText.SetBinding(DXContentPresenterBase.FontSizeProperty, new Binding("BindingContext.Item.ActualAppearance.ItemFontSize", source: collectionView));
                // Content comes from the row item's DisplayText with no explicit source, while the
                // template that renders it comes from the collection view.
                displayText.SetBinding(DXBorder.ContentProperty, new Binding("DisplayText"));
                displayText.SetBinding(DXBorder.ContentTemplateProperty, new Binding("BindingContext.Item.ItemContentTemplate", source: collectionView));
                contentView.Children.Add(displayText);

                countText.VerticalOptions = LayoutOptions.Center;
                countText.SetBinding(Label.FontAttributesProperty, new Binding("BindingContext.Item.ActualAppearance.ItemFontAttributes", source: collectionView));
                countText.SetBinding(Label.FontFamilyProperty, new Binding("BindingContext.Item.ActualAppearance.ItemFontFamily", source: collectionView));
                countText.SetBinding(Label.FontSizeProperty, new Binding("BindingContext.Item.ActualAppearance.ItemFontSize", source: collectionView));
                countText.SetBinding(Label.TextProperty, new Binding("Count"));
                // The count label is shown only while the collection view's item reports
                // ShowValueCounts as true.
                countText.SetBinding(Label.IsVisibleProperty, new Binding("BindingContext.Item.ShowValueCounts", source: collectionView));
                countText.SetValue(Grid.ColumnProperty, 1);
                contentView.Children.Add(countText);

                checkEdit.CheckBoxPosition = CheckBoxPosition.End;
                // Indeterminate input is turned off so the box is only ever checked or unchecked.
                checkEdit.AllowIndeterminateInput = false;
                checkEdit.SetBinding(CheckEdit.IsVisibleProperty, new Binding("BindingContext.Item.ShowCheckBoxes", source: collectionView));
                checkEdit.SetValue(Grid.ColumnProperty, 2);
                checkEdit.Margin = new Thickness(0);
                // Taps pass through the check box to the row, so its checked value is set by the
                // visual state setters rather than by touching the box.
                checkEdit.InputTransparent = true;
                contentView.Children.Add(checkEdit);

                itemView.Children.Add(contentView);

                bottomBorder.SetBinding(DXSeparator.ColorProperty, new Binding("BindingContext.Item.ActualAppearance.ItemBorderColor", source: collectionView));
                // Both thickness and requested height are 1 to match the 1-unit separator row.
                bottomBorder.Thickness = 1d;
                bottomBorder.HeightRequest = 1d;
                bottomBorder.Margin = new Thickness(0);
                bottomBorder.SetValue(Grid.RowProperty, 1);
                itemView.Children.Add(bottomBorder);

                return itemView;
            });
        }

        /// <summary>
        /// Scans the parent values in order and returns the first non-null "collectionView" found
        /// in any of their name scopes; entries that are not bindable objects or carry no name
        /// scope are skipped.
        /// </summary>
        static object FindCollectionView(object[] parentValues) {
            foreach (object parent in parentValues) {
                if (parent is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope) {
                    object collectionView = scope.FindByName("collectionView");
                    if (collectionView != null)
                        return collectionView;
                }
            }
            // Reached for an empty array or when no scope holds the name.
            return null;
        }
    }
}
