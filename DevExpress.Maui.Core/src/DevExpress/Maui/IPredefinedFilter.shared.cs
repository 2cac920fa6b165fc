/*
 * Pairs display text with a criteria operator for a ready-made filter.
 */
using DevExpress.Data.Filtering;

namespace DevExpress.Maui {
    public interface IPredefinedFilter {
        string Text { get; }
        CriteriaOperator Filter { get; }
    }
}
