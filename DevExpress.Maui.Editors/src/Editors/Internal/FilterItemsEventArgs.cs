/*
 * Carries an item and a filter constraint to a handler, which sets whether the item matches.
 */
namespace DevExpress.Maui.Editors.Internal {
    class FilterItemsEventArgs {
        public object Item { get; internal set; }
        public string Constraint { get; internal set; }
        public bool IsItemMatch { get; set; }
    }
}
