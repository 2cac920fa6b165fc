/*
 * Two-way choice between matching unique values and matching duplicated ones.
 */
namespace DevExpress.Maui {
    public enum UniqueDuplicateRule {
        Unique,
        Duplicate
    }
}
