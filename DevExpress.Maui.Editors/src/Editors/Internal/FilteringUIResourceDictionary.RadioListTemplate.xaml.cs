/*
 * Builds a filter list template in code as a two-row Grid, with a search TextEdit in the
 * auto-sized top row and a ZenbeDor list filling the rest. Both parts are registered in a name
 * scope attached to the grid. The list's TapCommand, items and selected item bind to TapCommand,
 * FilterValues and SelectedFilterValue on the inherited binding context.
 */
using DevExpress.Maui.Core;
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Xaml;
using DevExpress.Maui.CollectionView;
namespace DevExpress.Maui.Editors.Internal {
    public partial class FilteringUIResourceDictionary : ResourceDictionary {
        object LoadFilterListTemplate() {
            var grid = new Grid();
            INameScope nameScope = new NameScope();
            // Attaching the scope to the grid lets the registered names below be looked up from
            // the finished template.
            NameScope.SetNameScope(grid, nameScope);
            var searchTextEdit = new TextEdit();
            nameScope.RegisterName("PART_SearchTextEdit", searchTextEdit);
            // The registered name is used as StyleId only when none is set yet.
            if (searchTextEdit.StyleId == null) searchTextEdit.StyleId = "PART_SearchTextEdit";
            var collectionView = new ZenbeDor();
            nameScope.RegisterName("collectionView", collectionView);
            if (collectionView.StyleId == null) collectionView.StyleId = "collectionView";
            grid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            });
            grid.SetValue(Grid.MarginProperty, new Thickness(0.0, 12.0));
            // The style is read from this dictionary, so SearchTextEditStyle must be available in
            // it before this runs.
            searchTextEdit.Style = (Style)this["SearchTextEditStyle"];
            // No Grid.Row is set here, so the search box stays in row 0.
            grid.Children.Add(searchTextEdit);
            collectionView.SetValue(Grid.RowProperty, 1);
            collectionView.SetValue(ZenbeDor.SelectionModeProperty, Microsoft.Maui.Controls.SelectionMode.Single);
            collectionView.SetValue(ZenbeDor.ReduceSizeToContentProperty, true);
            // Single selection with deselection turned off gives a radio-style list.
            collectionView.SetValue(ZenbeDor.AllowDeselectSingleItemProperty, false);
            collectionView.SetBinding(ZenbeDor.TapCommandProperty, new Binding("TapCommand"));
            collectionView.SetBinding(ZenbeDor.ItemsSourceProperty, new Binding("FilterValues"));
            collectionView.SetBinding(ZenbeDor.SelectedItemProperty, new Binding("SelectedFilterValue"));
            // The lambda captures this list, so every item view the template creates is given the
            // same ZenbeDor instance.
            var itemTemplate = new DataTemplate(() => CreateFilterValueItemView(collectionView));
            collectionView.SetValue(ZenbeDor.ItemTemplateProperty, itemTemplate);
            grid.Children.Add(collectionView);
            return grid;
        }
    }
}
