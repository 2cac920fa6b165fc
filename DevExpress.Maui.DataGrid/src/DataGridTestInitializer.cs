/*
 * Holds one shared, mutable default flag that starts as true.
 */
namespace DevExpress.Maui.DataGrid {
    static class DataGridTestInitializer {
        /// <summary>
        /// Static and writable, so any change affects every later reader.
        /// </summary>
        internal static bool AllowCascadeUpdateDefaultValue = true;
    }
}
