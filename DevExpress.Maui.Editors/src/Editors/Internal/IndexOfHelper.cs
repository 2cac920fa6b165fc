/*
 * Extension methods that return the zero-based index of the first element that matches a predicate
 * or equals an item, or -1 if none does.
 */
namespace DevExpress.Maui.Editors.Internal {
    static class IndexOfHelper {
        public static int DXIndexOf<T>(this IEnumerable<T> collection, Func<T, bool> predicate) {
            int index = 0;
            // Enumerates once and stops at the first match. For example, {5, 7, 9} with x > 6
            // gives 1.
            foreach (T item in collection) {
                if (predicate(item))
                    return index;
                index++;
            }
            return -1;
        }
        public static int DXIndexOf<T>(this IEnumerable<T> collection, T item) {
            return collection.DXIndexOf(it => item.Equals(it));
        }
    }
}
