using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Xunit;

namespace LanvaNix.Tests.DevExpressControls;

public class CollectionViewTests
{
    [Theory]
    [InlineData(DataGroupInterval.None, DataGroupInterval.Alphabetical)]
    [InlineData(DataGroupInterval.Value, DataGroupInterval.Alphabetical)]
    [InlineData(DataGroupInterval.Default, DataGroupInterval.Default)]
    public void NonDateFieldsGroupAlphabeticallyUnlessLeftToTheDefault(DataGroupInterval set, DataGroupInterval actual)
    {
        // Read through the grid's column interface. None and Value come back as Alphabetical, and
        // only Default is kept.
        IDataGrid.IColumn column = new GroupDescription { FieldName = "Name", GroupInterval = set };

        Assert.Equal(actual, column.GroupInterval);
        Assert.True(column.IsGrouped);
        // A grouped column sorts ascending unless told otherwise.
        Assert.Equal(DataSortOrder.Ascending, column.SortOrder);
    }
}
