/*
 * Hands out increasing numeric string ids, starting at "1", from one counter shared across the
 * process.
 */
namespace DevExpress.Maui.DataForm.Internal {
    internal static class DataFormItemIdGenerator {
        static readonly object lockObject = new object();
        static int lastId;

        public static string GetNext() {
            lock(lockObject) {
                lastId++;
            }
            return lastId.ToString();
        }
    }
}
