/*
 * Keeps a weakly held shared resource dictionary and builds, in code, the view for one row of a
 * filter value list. The row is a two-row grid: a content grid with display text, a value count
 * and a check mark sits above a one-unit separator. Styling bindings read from the passed
 * collection view object under BindingContext.Item, while the text and count bind to the row's own
 * binding context. Normal and Selected visual states switch the check mark and colors, and their
 * setters find their targets through a name scope registered on the root grid.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Internal;

public partial class FilteringUIResourceDictionary : ResourceDictionary {
    static readonly WeakReference<FilteringUIResourceDictionary> instance = new WeakReference<FilteringUIResourceDictionary>(null);

    /// <summary>
    /// Returns the live target if one is still held. Otherwise it creates a new dictionary and
    /// stores it, so two reads can return different instances if the first was collected between
    /// them.
    /// </summary>
    public static FilteringUIResourceDictionary Instance {
        get {
            if(instance.TryGetTarget(out FilteringUIResourceDictionary value))
                return value;

            value = new FilteringUIResourceDictionary();
            instance.SetTarget(value);
            return value;
        }
    }

    internal static Grid CreateFilterValueItemView(object collectionView) {
        // Each call makes a new Binding with an explicit source, so the path resolves against
        // collectionView rather than the row's context. For example,
        // "BindingContext.Item.ActualAppearance.ItemTextColor" reads
        // collectionView.BindingContext.Item.ActualAppearance.ItemTextColor.
        Binding FromCollectionView(string path) => new Binding(path, source: collectionView);

        var itemView = new Grid { StyleId = "itemView" };
        var displayText = new DXContentPresenter { StyleId = "PART_DisplayText" };
        var countText = new Label { StyleId = "PART_CountText" };
        var checkEdit = new CheckEdit { StyleId = "PART_CheckEdit" };
        var bottomBorder = new DXSeparator { StyleId = "bottomBorder" };

        // Setters below name their targets with TargetName, which is looked up in this scope on
        // itemView. The registered names match each element's StyleId, and an unregistered name
        // would leave its setter without a target.
        INameScope nameScope = new NameScope();
        NameScope.SetNameScope(itemView, nameScope);
        nameScope.RegisterName("itemView", itemView);
        nameScope.RegisterName("PART_DisplayText", displayText);
        nameScope.RegisterName("PART_CountText", countText);
        nameScope.RegisterName("PART_CheckEdit", checkEdit);
        nameScope.RegisterName("bottomBorder", bottomBorder);

        // Row 0 takes the remaining height and row 1 is fixed at one unit for the separator.
        itemView.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(new GridLength(1)));

        // In Normal the check is cleared, the background is transparent and both texts use
        // ItemTextColor.
        var normal = new VisualState { Name = "Normal" };
        normal.Setters.Add(new Setter { TargetName = "PART_CheckEdit", Property = CheckEdit.IsCheckedProperty, Value = (bool?)false });
        normal.Setters.Add(new Setter { TargetName = "itemView", Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent });
        // A Binding used as a setter value is applied to the target only while this state is
        // active.
        normal.Setters.Add(new Setter { TargetName = "PART_DisplayText", Property = DXContentPresenterBase.TextColorProperty, Value = FromCollectionView("BindingContext.Item.ActualAppearance.ItemTextColor") });
        normal.Setters.Add(new Setter { TargetName = "PART_CountText", Property = Label.TextColorProperty, Value = FromCollectionView("BindingContext.Item.ActualAppearance.ItemTextColor") });

        // Selected mirrors Normal, with the check set and the selected background and text colors.
        var selected = new VisualState { Name = "Selected" };
        selected.Setters.Add(new Setter { TargetName = "PART_CheckEdit", Property = CheckEdit.IsCheckedProperty, Value = (bool?)true });
        selected.Setters.Add(new Setter { TargetName = "itemView", Property = VisualElement.BackgroundColorProperty, Value = FromCollectionView("BindingContext.Item.ActualAppearance.SelectedItemBackgroundColor") });
        selected.Setters.Add(new Setter { TargetName = "PART_DisplayText", Property = DXContentPresenterBase.TextColorProperty, Value = FromCollectionView("BindingContext.Item.ActualAppearance.SelectedItemTextColor") });
        selected.Setters.Add(new Setter { TargetName = "PART_CountText", Property = Label.TextColorProperty, Value = FromCollectionView("BindingContext.Item.ActualAppearance.SelectedItemTextColor") });

        var commonStates = new VisualStateGroup { Name = "CommonStates" };
        commonStates.States.Add(normal);
        commonStates.States.Add(selected);
        var stateGroups = new VisualStateGroupList();
        stateGroups.Add(commonStates);
        // CommonStates, Normal and Selected are the standard names, so a host that moves items
        // through selection states, as MAUI's CollectionView does, can drive them.
        itemView.SetValue(VisualStateManager.VisualStateGroupsProperty, stateGroups);

        // Column 0 stretches for the text, while the count and the check mark size to their
        // content, with 16 units between columns.
        var content = new Grid {
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto)),
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto)),
            ColumnSpacing = 16
        };
        content.SetBinding(Layout.PaddingProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemContentPadding"));

        displayText.VerticalOptions = LayoutOptions.Center;
        displayText.SetValue(DXViewBase.PaddingProperty, new Thickness(0));
        displayText.SetBinding(DXContentPresenterBase.FontAttributesProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemFontAttributes"));
        displayText.SetBinding(DXContentPresenterBase.FontFamilyProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemFontFamily"));
        displayText.SetBinding(DXContentPresenterBase.FontSizeProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemFontSize"));
        // This binding has no source, so it reads DisplayText from the row's own BindingContext,
        // while the template comes from the collection view.
        displayText.SetBinding(DXBorder.ContentProperty, new Binding(nameof(FilterValueInfo.DisplayText)));
        displayText.SetBinding(DXBorder.ContentTemplateProperty, FromCollectionView("BindingContext.Item.ItemContentTemplate"));
        content.Children.Add(displayText);

        countText.VerticalOptions = LayoutOptions.Center;
        countText.SetBinding(Label.FontAttributesProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemFontAttributes"));
        countText.SetBinding(Label.FontFamilyProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemFontFamily"));
        countText.SetBinding(Label.FontSizeProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemFontSize"));
        countText.SetBinding(Label.TextProperty, new Binding(nameof(FilterValueInfo.Count)));
        // The count column stays hidden unless ShowValueCounts is true. An Auto column holding
        // only hidden content takes no width.
        countText.SetBinding(VisualElement.IsVisibleProperty, FromCollectionView("BindingContext.Item.ShowValueCounts"));
        Grid.SetColumn(countText, 1);
        content.Children.Add(countText);

        // The check edit only ever shows true or false, drawn with radio-button images at the end
        // position, and it is visible per ShowRadioButtons.
        checkEdit.SetValue(CheckEdit.AllowIndeterminateInputProperty, false);
        checkEdit.SetValue(CheckEdit.CheckBoxPositionProperty, CheckBoxPosition.End);
        checkEdit.SetBinding(VisualElement.IsVisibleProperty, FromCollectionView("BindingContext.Item.ShowRadioButtons"));
        checkEdit.SetValue(CheckEdit.CheckedCheckBoxImageProperty, ImageSource.FromFile("radiobuttonchecked"));
        checkEdit.SetValue(CheckEdit.UncheckedCheckBoxImageProperty, ImageSource.FromFile("radiobuttonunchecked"));
        Grid.SetColumn(checkEdit, 2);
        checkEdit.Margin = new Thickness(0);
        // Taps pass through to the row, so the check state follows the row's visual state instead
        // of being toggled directly.
        checkEdit.InputTransparent = true;
        content.Children.Add(checkEdit);

        itemView.Children.Add(content);

        // The separator goes in row 1, and its height of 1 matches the fixed row height set above.
        bottomBorder.SetBinding(DXSeparator.ColorProperty, FromCollectionView("BindingContext.Item.ActualAppearance.ItemBorderColor"));
        bottomBorder.SetValue(DXSeparator.ThicknessProperty, 1d);
        bottomBorder.SetValue(DXSeparator.HeightRequestProperty, 1d);
        bottomBorder.SetValue(DXSeparator.MarginProperty, new Thickness(0));
        Grid.SetRow(bottomBorder, 1);
        itemView.Children.Add(bottomBorder);

        return itemView;
    }
}
