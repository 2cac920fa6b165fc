using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of the grid's CustomUniqueValues event, raised when the filtering UI asks for a
    /// column's distinct values. A handler that sets Handled supplies them in UniqueValuesTask
    /// (values with counts, or plain values), or later through ProvideValues; otherwise the data
    /// controller computes them.
    /// </summary>
    public class CustomUniqueValuesEventArgs : EventArgs {
        readonly Action<object> asyncCompleted;
        public GridColumn Column { get; }
        public bool ShowAllValues { get; }
        public bool RoundDateTime { get; }
        public CriteriaOperator ColumnFilter { get; }
        public bool Handled { get; set; }
        public Task<Either<ReadOnlyCollection<Counted<object>>, object[]>?> UniqueValuesTask { get; set; }
        internal CustomUniqueValuesEventArgs(GridColumn column, bool showAllValues, bool roundDateTime, Action<object> asyncCompleted, CriteriaOperator columnFilter) {
            Column = column;
            ShowAllValues = showAllValues;
            RoundDateTime = roundDateTime;
            ColumnFilter = columnFilter;
            this.asyncCompleted = asyncCompleted;
        }
        public void ProvideValues(object[] values) {
            asyncCompleted(values);
        }
        internal Task<Either<ReadOnlyCollection<Counted<object>>, object[]>?> GetUniqueValuesAsync() {
            return UniqueValuesTask ?? Task.FromResult<Either<ReadOnlyCollection<Counted<object>>, object[]>?>(null);
        }
    }
}
