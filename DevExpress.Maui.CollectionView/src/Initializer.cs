/*
 * Calls the Init method of each listed collection view type in a fixed order, from a single public
 * entry point.
 */
namespace DevExpress.Maui.CollectionView;

public static class Initializer {
    public static void Init() {
        ZenbeDor.Init();
        GroupDescription.Init();
        CollectionViewItemAppearance.Init();
        SwipeContainer.Init();
        CustomSwipeItem.Init();
        SwipeContainerItem.Init();
        DevExpress.Maui.CollectionView.Internal.RotatableItemView.Init();
    }
}
