/*
 * Pairs a filter criteria expression with the grid column it filters.
 */
namespace DevExpress.Maui.DataGrid {
    using DevExpress.Data.Filtering;

    class GridAutoFilter {
        public CriteriaOperator FilterExpression { get; set; }
        public GridColumn Column { get; set; }
    }
}
