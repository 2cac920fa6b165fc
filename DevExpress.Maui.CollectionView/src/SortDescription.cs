/*
 * Sorts by a field in exactly the assigned order, None included, unlike GroupDescription.
 */
namespace DevExpress.Maui.CollectionView;


using DevExpress.Maui.Core;

public class SortDescription : SortDescriptionBase {
    public SortDescription() { }

    protected internal override Core.DataSortOrder ActualSortOrder {
        get { return SortOrder; }
    }
}
