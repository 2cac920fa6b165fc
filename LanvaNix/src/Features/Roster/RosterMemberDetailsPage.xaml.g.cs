using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Roster
{
    public partial class RosterMemberDetailsPage
    {
        private DataTemplate CreateStatsListTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.SetAppTheme(VisualElement.BackgroundColorProperty,
                    LookupStaticResource("White"),
                    LookupStaticResource("BackgroundDark"));
                grid.WidthRequest = 70d;

                var collectionView = new CollectionView();
                collectionView.SetBinding(ItemsView.ItemsSourceProperty, nameof(PlayerStatsListModel.StatsList));
                collectionView.ItemTemplate = (DataTemplate)LookupStaticResource("MyDataTemplateSelector");
                collectionView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);

                grid.Children.Add(collectionView);
                return grid;
            });
        }

        private object LookupStaticResource(string key)
        {
            if (this.Resources != null && this.Resources.TryGetValue(key, out var value))
                return value;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
