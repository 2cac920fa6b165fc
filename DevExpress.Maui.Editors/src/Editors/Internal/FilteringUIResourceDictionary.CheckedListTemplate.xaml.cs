/*
 * Builds, in code, the visual tree for a filter's checked list: a two-row grid with a styled
 * search editor above a multi-select ZenbeDor list. Both controls are registered by name in a name
 * scope attached to the grid. The list's items, tap command and selected items bind to the
 * inherited binding context. The item template is built later by a nested loader that shares the
 * same root dictionary and gets this level's objects ahead of the parent values.
 */
namespace DevExpress.Maui.Editors.Internal {
    using System.Linq;
    using DevExpress.Maui.CollectionView;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Internals;
    using Microsoft.Maui.Controls.Xaml;
    public partial class FilteringUIResourceDictionary : ResourceDictionary {
        private sealed partial class FilterCheckedListTemplate {
            internal object LoadDataTemplate() {
                var searchTextEdit = new TextEdit();
                var collectionView = new ZenbeDor();
                var itemTemplate = new DataTemplate();
                var grid = new Grid();

                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                ((INameScope)nameScope).RegisterName("PART_SearchTextEdit", searchTextEdit);
                if (searchTextEdit.StyleId == null)
                    searchTextEdit.StyleId = "PART_SearchTextEdit";
                ((INameScope)nameScope).RegisterName("collectionView", collectionView);
                if (collectionView.StyleId == null)
                    collectionView.StyleId = "collectionView";

                // Row 0 sizes to the search editor, and row 1 takes the remaining height for the
                // list.
                grid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star));
                grid.Margin = new Thickness(0, 12);

                // The root must be a ResourceDictionary that holds "SearchTextEditStyle", or the
                // cast or the lookup throws.
                searchTextEdit.Style = (Style)((ResourceDictionary)root)["SearchTextEditStyle"];
                grid.Children.Add(searchTextEdit);

                Grid.SetRow(collectionView, 1);
                collectionView.SetValue(ZenbeDor.SelectionModeProperty, SelectionMode.Multiple);
                collectionView.SetValue(ZenbeDor.ReduceSizeToContentProperty, true);
                collectionView.SetBinding(ZenbeDor.ItemsSourceProperty, new Binding("FilterValues"));
                collectionView.SetBinding(ZenbeDor.TapCommandProperty, new Binding("TapCommand"));
                // This is OneWay, so SelectedFilterValues drives the list's selection but the list
                // does not write back to it.
                collectionView.SetBinding(ZenbeDor.SelectedItemsProperty, new Binding("SelectedFilterValues", BindingMode.OneWay));

                var itemTemplateLoader = new FilterCheckedListItemTemplate();
                // The innermost objects come first, for example [itemTemplate, collectionView,
                // grid, ...parentValues].
                itemTemplateLoader.parentValues = new object[] { itemTemplate, collectionView, grid }.Concat(parentValues).ToArray();
                itemTemplateLoader.root = root;
                // Item content is built only when the template is loaded, not during this call.
                itemTemplate.LoadTemplate = itemTemplateLoader.LoadDataTemplate;
                collectionView.SetValue(ZenbeDor.ItemTemplateProperty, itemTemplate);
                grid.Children.Add(collectionView);
                return grid;
            }
        }
    }
}
